/*
 * Runs the stability calculation for a wall of rectangular blocks stacked in rows. Blocks are
 * either placed row by row (Manual, including the automatically placed Free layout) or the wall is
 * treated as one trapezoid (Quadrangle). Calc drives a fixed sequence: derive dimensions, build
 * block polygons, fill material quantities, widen Bc, find each row's back face, then compute self
 * weight, trial-wedge earth pressure, water pressure and flow force, sum them in TotalLoad, and
 * run the compressive, sliding, overturning, bearing and tractive checks. The steps share state by
 * writing into the input data (N, RowN, B1, B2, Bc, the slip angle range, DoatsuRow and more) and
 * into result.EachRow, which holds one entry per row with row 0 at the bottom. Most steps read
 * fields that an earlier step wrote, so the order in Calc must be kept.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorlevel.EOS;
using Dorlevel.Extensions;
using Dorlevel.Geometry;

using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Applications.FutonKago.Esty;

namespace Dorlevel.Applications.FutonKago.Calc
{
    /// <summary>
    /// 布団かご計算処理
    /// </summary>
    public class FutonKagoCalculator
    {
        /// <summary>
        /// Derives the per-row block counts, overall heights and widths, wall friction angle and
        /// submerged unit weights from the user input. Every later step reads these derived fields,
        /// so Calc must run this before SetPoints, LimitBc and the load calculations.
        /// </summary>
        public void SetInputValue(FutonKagoApplicationData value)
        {
            // Manual stacks separate rows of blocks. Quadrangle treats the whole wall as one
            // trapezoid, so only B1, B2 and H1 are needed for it.
            switch(value.KagoMethod)
            {
                // Manual walls are described by RowN, the number of blocks in each row from the
                // bottom up. This branch fills whichever of RowN and TopN the wall type does not
                // already supply, then derives the overall heights and widths from RowN alone.
                case KagoMethodType.Manual:
                    switch(value.RetainingWall)
                    {
                        // Gravity walls need N and TopN as input. Any RowN already held in the
                        // data is replaced by a new array of length N, so an entered row list is
                        // ignored for this wall type.
                        case RetainingWallType.Gravity:
                            // For a gravity wall the row widths are generated, not entered. Row 0
                            // is the bottom row and each row above is one block narrower. Example:
                            // N = 3 and TopN = 2 give RowN = {4, 3, 2}.
                            value.RowN = new int[value.N];
                            // Each entry depends only on i, so walking the rows from top to bottom
                            // gives the same array as walking them upward.
                            for (int i = value.N - 1; i >= 0; --i)
                            {
                                // Row i has N − 1 − i rows above it, and each of those is one
                                // block narrower. Row i is therefore TopN plus that count wide,
                                // and row N − 1 gets exactly TopN.
                                value.RowN[i] = value.TopN + value.N - 1 - i;
                            }
                            // N1 is the horizontal setback per unit height when each row steps
                            // back by half a block. Example: B = 1.0 and H = 0.5 give N1 = 1.0.
                            value.N1 = MathUtils.RoundOff(value.B / 2 / value.H, 2);
                            break;
                        case RetainingWallType.Leaning:
                        case RetainingWallType.Free:
                            // For Leaning and Free, RowN is already filled in (for Free by
                            // CalcFreeBlocks), so TopN is read back from the top row instead.
                            value.TopN = value.RowN[value.RowN.Length - 1];
                            break;
                    }
                    // N is always reset from RowN here. For Free walls this makes the row count
                    // follow the automatic placement.
                    value.N = value.RowN.Length;
                    //  かご積下方幅
                    value.H1 = value.H * value.N;
                    // B1 is the width of the top row and B2 the width of the bottom row. LimitBc,
                    // CalcRetainingWallBack and the bearing checks rely on this order.
                    value.B1 = value.RowN[value.N - 1] * value.B;
                    // For Gravity walls B2 − B1 equals (N − 1)·B, because the bottom row is N − 1
                    // blocks wider than the top row. Example: RowN = {4, 3, 2} and B = 1 give B1 =
                    // 2 and B2 = 4.
                    value.B2 = value.RowN[0] * value.B;
                    // The clamps below apply only to Free walls. Gravity and Leaning walls keep Df
                    // and Hd exactly as entered, even when Df + Hd is larger than H1.
                    if (value.RetainingWall == RetainingWallType.Free)
                    {
                        if(value.CutTopBlocks)
                        {
                            // Df is clamped so the embedment never exceeds the stacked height H1
                            // (or the top of the back border line when top blocks are kept).
                            // Without this, water depths computed below could exceed the wall.
                            value.Df = System.Math.Min(value.Df, value.H1);
                        }
                        else
                        {
                            // The top point of the back border line is its last point. Example: Df
                            // = 3.0 with a border top at 2.4 gives Df = 2.4.
                            value.Df = System.Math.Min(value.Df, value.BackBorderLine.Last().Y);
                        }
                        // Hd is clamped so that Df + Hd never exceeds H1.
                        value.Hd = System.Math.Min(value.H1 - value.Df, value.Hd);
                    }
                    break;
                // For Quadrangle the user's B1, H1 and N1 describe the whole section. RowN and B
                // are not read in this branch, and only B2 and N are written.
                case KagoMethodType.Quadrangle:
                    if (value.RetainingWall == RetainingWallType.Gravity)
                    {
                        // Bottom width of a gravity trapezoid: the top width plus the batter on
                        // both faces. Example: B1 = 1.0, H1 = 2.0 and N1 = 0.5 give B2 = 3.0.
                        value.B2 = MathUtils.RoundOff(value.B1 + (value.H1 * value.N1 * 2), 3);
                    }
                    else if (value.RetainingWall == RetainingWallType.Leaning)
                    {
                        // A leaning trapezoid has front and back faces with the same gradient N1,
                        // so it is a parallelogram and its top and bottom widths match.
                        value.B2 = value.B1;
                    }
                    // All later per-row loops run once for Quadrangle, and only EachRow[0] is
                    // used.
                    value.N = 1;             // 四角かごの場合はまとめて処理するので1とする
                    break;
            }
            // Delta is the wall friction angle in degrees that CalcKusabi adds to Alpha when it
            // splits each trial thrust into Ph and Pv. A DeltaMethod other than these two keeps
            // the Delta already stored in the data.
            switch(value.DeltaMethod)
            {
                case DeltaType.Phi:
                    value.Delta = value.Phi;
                    break;
                case DeltaType.TwoThirdsPhi:
                    // Rounded to one decimal. Example: Phi = 35 gives Delta = 23.3.
                    value.Delta = MathUtils.RoundOff(2 * value.Phi / 3, 1);
                    break;

            }
            // A BuoyancyMethod other than these two keeps the GammaCW and GammaSW already stored
            // in the data.
            switch (value.BuoyancyMethod)
            {
                case BuoyancyType.None:
                    // Without buoyancy the submerged weights equal the dry ones. CalcWallLoad and
                    // CalcKusabi still split each part at the water line, but both halves then use
                    // the same unit weight.
                    value.GammaCW = value.GammaC;
                    value.GammaSW = value.GammaS;
                    break;
                case BuoyancyType.Minus9:
                    // Submerged unit weights are the dry values minus 9, floored at zero so a
                    // light material never yields a negative weight. Example: GammaC = 18 gives
                    // GammaCW = 9.
                    value.GammaCW = System.Math.Max(MathUtils.RoundOff(value.GammaC - 9, 3), 0);
                    // Soil is treated the same way as the fill. Example: GammaS = 19 gives GammaSW
                    // = 10, and GammaS = 8 gives 0 after the floor.
                    value.GammaSW = System.Math.Max(MathUtils.RoundOff(value.GammaS - 9, 3), 0);
                    break;
            }
            // This only clears the flag, never sets it. The extra bottom block is kept only for
            // the Donou reference with a wall type that is neither Gravity nor Free.
            // SetCadMaterialTable reads the result to count one more row.
            if (value.AddBottomBlock)
            {
                // 道路土工の場合はブロックを底面に増設する
                if ((value.ReferenceBook == ReferencesBookType.Donou) && value.RetainingWall != RetainingWallType.Gravity && value.RetainingWall != RetainingWallType.Free)
                {
                    value.AddBottomBlock = true;
                }
                else
                {
                    // Any other reference or wall type drops the flag. SetCadMaterialTable then
                    // counts only the rows held in RowN, without the extra bottom row.
                    value.AddBottomBlock = false;
                }
            }
        }
        /// <summary>
        ///  かご配置座標を求める
        /// </summary>
        /// <param name="Values"></param>
        public void SetPoints(FutonKagoApplicationData Values, FutonKagoApplicationResultData result)
        {
            // Builds the placement geometry. Manual produces one rectangle per block. Quadrangle
            // produces the trapezoid split at the front water level.
            switch(Values.KagoMethod)
            {
                // Manual placement: block j of row i is a B by H rectangle whose left edge is
                // N1·H·i + j·B. For a gravity wall N1·H is about B/2 (N1 is rounded to two
                // decimals), so each row sits centred on the row below it.
                case KagoMethodType.Manual:
                    // The flat list holds row 0 first, left to right, then each row above it.
                    // Other methods find row i's first block by adding RowN[0] through RowN[i −
                    // 1].
                    result.KagoPlacementPolygons = new List<Polygon>();
                    // Example: N1 = 1, H = 0.5 and B = 1 put row 1, block 0 at x 0.5 to 1.5 and y
                    // 0.5 to 1.0.
                    for(int i = 0; i < Values.N; ++i)
                    {
                        for (int j = 0; j < Values.RowN[i]; ++j)
                        {
                            Polygon kago = new Polygon();
                            // Corner order is bottom-left, top-left, top-right, bottom-right.
                            // Other methods index [0] for the left face and [3] for the
                            // bottom-right (back) corner, so this order must not change.
                            kago.Add(new Vector(Values.N1 * Values.H * i + j * Values.B, i * Values.H));
                            kago.Add(new Vector(Values.N1 * Values.H * i + j * Values.B, (i + 1) * Values.H));
                            kago.Add(new Vector(Values.N1 * Values.H * i + (j + 1) * Values.B, (i + 1) * Values.H));
                            kago.Add(new Vector(Values.N1 * Values.H * i + (j + 1) * Values.B, i * Values.H));

                            result.KagoPlacementPolygons.Add(kago);
                        }
                    }
                    break;
                case KagoMethodType.Quadrangle:
                    // Quadrangle geometry goes into KagoPolygons. KagoPlacementPolygons is not
                    // written on this path.
                    result.KagoPolygons = new List<Polygon>();
                    // hh is the height at which the trapezoid is cut into an above-water part and
                    // a submerged part. With no front water it is 0, so kago1 covers the whole
                    // section.
                    double hh = Values.ConsidersFrontWater ? Values.Hd + Values.Df : 0;

                    // kago1 runs up the front face from height hh to the crest, across the top
                    // width B1, and down the back face to hh. CalcWallLoad reads its vertices [0],
                    // [1] and [3], so this order matters.
                    Polygon kago1 = new Polygon();
                    kago1.Add(new Vector(hh * Values.N1, hh));
                    kago1.Add(new Vector(Values.H1 * Values.N1, Values.H1));
                    kago1.Add(new Vector(Values.H1 * Values.N1 + Values.B1, Values.H1));
                    // The fourth point depends on the back face. Example for Gravity: B2 = 3, N1 =
                    // 0.5 and hh = 1 put the back point at (2.5, 1).
                    if (Values.RetainingWall == RetainingWallType.Gravity)
                    {
                        kago1.Add(new Vector(Values.B2 - hh * Values.N1, hh));
                    }
                    else if (Values.RetainingWall == RetainingWallType.Leaning)
                    {
                        kago1.Add(new Vector(hh * Values.N1 + Values.B2, hh));
                    }

                    // KagoPolygons[0] is always the above-water part. KagoPolygons[1] exists only
                    // when front water is considered, and CalcWallLoad reads it only in that case.
                    result.KagoPolygons.Add(kago1);
                    if (Values.ConsidersFrontWater)
                    {
                        // kago2 covers the band from the base up to hh. Its points at hh are the
                        // same as kago1's first and last points, so the two parts share an edge
                        // and their areas add up to the whole section.
                        Polygon kago2 = new Polygon();
                        kago2.Add(new Vector(0, 0));
                        kago2.Add(new Vector(hh * Values.N1, hh));
                        if (Values.RetainingWall == RetainingWallType.Gravity)
                        {
                            kago2.Add(new Vector(Values.B2 - hh * Values.N1, hh));
                        }
                        else if (Values.RetainingWall == RetainingWallType.Leaning)
                        {
                            kago2.Add(new Vector(hh * Values.N1 + Values.B2, hh));
                        }
                        kago2.Add(new Vector(Values.B2, 0));

                        result.KagoPolygons.Add(kago2);
                    }
                    break;
            }
        }
        /// <summary>
        /// 自由式の計算
        /// </summary>
        public void CalcFreeBlocks(FutonKagoApplicationData appData, FutonKagoApplicationResultData resultData)
        {
            // Placement is built in three passes, each reading the previous result from appData.
            // The passes must stay in this order.
            appData.FirstAutoPlacementBlocks = FreeBlocksMaker.MakePlacement1st(appData);
            // MakePlacement1st, MakePlacement2nd and AddBlocks each take appData. The result of
            // each pass is stored there before the next call, so each pass can see the earlier
            // ones.
            appData.SecondAutoPlacementBlocks = FreeBlocksMaker.MakePlacement2nd(appData);
            appData.ThirdAutoPlacementBlocks = FreeBlocksMaker.AddBlocks(appData);
            resultData.KagoPlacementPolygons = appData.ThirdAutoPlacementBlocks;
            // Each entry of BlocksPerStairs becomes one RowN value, in the same order, and its
            // value is that entry's block count.
            List<int> newList = new List<int>();
            // RowN is rebuilt from the final placement so that SetInputValue and the per-row loops
            // see one entry per stair of blocks.
            foreach(List<Polygon> list in appData.BlocksPerStairs)
            {
                newList.Add(list.Count);
            }
            // N itself is not updated here. SetInputValue resets N from RowN.Length right after
            // this method in Calc.
            appData.RowN = newList.ToArray();
        }
        /// <summary>
        /// 壁背の制限を行う
        /// 最もかご積み段数が多い列のブロックの重心から鉛直方向に下した直線と擁壁背面線が３点以上交わる場合は
        /// 台形のときは法長をH1×N1とH×N3_で見て大きい方まで拡張する
        /// 自由式のときは擁壁背面の標高がH1を超える箇所で前面で見て長い方をとる
        /// </summary>
        /// <param name="values"></param>
        /// <param name="result"></param>
        public void LimitBc(FutonKagoApplicationData values, FutonKagoApplicationResultData result)
        {
            // １次転倒で必要となるBcの最大値
            double maxMaintainingValue = 0.0;

            // Bc is only ever widened. Each branch computes a required Bc from the geometry, with
            // the ground boundary line starting at x = Bc on the base and rising with gradient N3.
            // The final Max keeps the larger of that value and the input. Manual Gravity and
            // Quadrangle Gravity leave the required value at 0, so their Bc is unchanged.
            switch(values.KagoMethod)
            {
                case KagoMethodType.Manual:
                    switch (values.RetainingWall)
                    {
                        case RetainingWallType.Free:
                            {
                                double maxBc = 0;
                                // Each back border segment is tested against the boundary line
                                // through (Bc, 0) and (Bc + N3, 1) for the current Bc. Example: a
                                // border vertex at (3.0, 2.0) with N3 = 0.5 requires Bc = 3.0 −
                                // 1.0 = 2.0.
                                for (int i = 1; i < values.BackBorderLine.Count; i++)
                                {
                                    Vector intersection = GeoUtils.GetIntersection(values.BackBorderLine[i - 1], values.BackBorderLine[i],
                                        new Vector(values.Bc, 0), new Vector(values.Bc + values.N3 * 1, 1));
                                    // Only intersections above the base, and below the top of the
                                    // current border segment, limit Bc.
                                    if(intersection.Y >= 0)
                                    {
                                        if (intersection.Y < values.BackBorderLine[i].Y)
                                        {
                                            // The required Bc moves the slope line back so it
                                            // passes through this border vertex. Both terms are
                                            // rounded separately to keep three-decimal results
                                            // stable.
                                            maxBc = System.Math.Max(maxBc, MathUtils.RoundOff(values.BackBorderLine[i].X, 3) - 
                                                MathUtils.RoundOff(values.BackBorderLine[i].Y * values.N3, 3));
                                        }
                                    }
                                }
                                maxMaintainingValue = maxBc;
                            }
                            break;
                        case RetainingWallType.Leaning:
                            {
                                double maxBc = 0;
                                // nowC and beforeC index the last block of a row in the flat
                                // KagoPlacementPolygons list. Adding RowN[dan] each pass moves
                                // nowC to the last block of row dan.
                                int nowC = values.RowN[0] - 1;
                                int beforeC = values.RowN[0] - 1;

                                // dan starts at 1 because the bottom row is the reference. beforeC
                                // never moves, so every row's back corner is measured against the
                                // last block of the bottom row.
                                for (int dan = 1; dan < values.N; dan++)
                                {
                                    nowC = nowC + values.RowN[dan];
                                    // 擁壁背面線とかごを通る鉛直線の交点の上にかごのブロック数と等しい個数のブロックがあれば交差している
                                    Vector intersection = GeoUtils.GetIntersection(
                                        new Vector(result.KagoPlacementPolygons[beforeC][3].X, 0),
                                        new Vector(result.KagoPlacementPolygons[nowC][3].X,
                                            result.KagoPlacementPolygons[nowC][3].Y),
                                        new Vector(result.KagoPlacementPolygons[beforeC][3].X + values.Bc, 0),
                                        new Vector(result.KagoPlacementPolygons[beforeC][3].X + values.Bc + values.N3 * 1, 1));

                                    // The crossing must lie at or above the base. Example: a
                                    // bottom back corner at x = 2, a row back corner at (2.5, 1.0)
                                    // and N3 = 0.3 require Bc = 2.5 − 2 − 0.3 = 0.2.
                                    if (intersection.Y >= 0)
                                    {
                                        if (intersection.Y < result.KagoPlacementPolygons[nowC][3].Y)
                                        {
                                            // Horizontal distance from the bottom row's back
                                            // corner to this row's back corner, less the slope's
                                            // run at that height. This is the Bc needed for the
                                            // slope to clear the corner.
                                            maxBc = System.Math.Max(maxBc, result.KagoPlacementPolygons[nowC][3].X - result.KagoPlacementPolygons[beforeC][3].X - result.KagoPlacementPolygons[nowC][3].Y * values.N3);
                                        }
                                    }
                                }

                                maxMaintainingValue = maxBc;
                            }
                            break;
                    }
                    break;
                // Quadrangle Leaning compares the front face line, through the origin with
                // gradient N1, with the boundary line. Quadrangle Gravity adds no requirement.
                case KagoMethodType.Quadrangle:
                    if(values.RetainingWall == RetainingWallType.Leaning)
                    {
                        // 擁壁背面線とかごを通る鉛直線の交点の上にかごのブロック数と等しい個数のブロックがあれば交差している
                        Vector pointA = new Vector(0, 0);
                        Vector pointB = new Vector(values.N1 * 1, 1);

                        // 一番右下のブロックを鉛直に下した直線
                        Vector pointC = new Vector(values.Bc, 0);
                        Vector pointD = new Vector(values.Bc + values.N3 * 1, 1);
                        // The range check below decides whether the crossing lies on the front
                        // face between the base and the crest.
                        Vector intersection = GeoUtils.GetIntersection(pointA, pointB, pointC, pointD);

                        // The ground-boundary line can only cross the front face inside the wall
                        // when the face is flatter than the boundary.
                        if (values.N1 > values.N3) // 擁壁背面の勾配よりかご前面の勾配が小さい場合
                        {
                            if (intersection.X >= 0 && intersection.X < values.N1 * values.H1)
                            {
                                // Bc is widened to the difference in horizontal run of the two
                                // gradients over the full height. Example: H1 = 2, N1 = 0.5 and N3
                                // = 0.3 give 0.4.
                                maxMaintainingValue =
                                    MathUtils.RoundOff(values.H1 * values.N1, 3) - MathUtils.RoundOff(values.H1 * values.N3, 3);
                            }
                        }
                    }
                    break;
            }

            // Bc never shrinks. An input Bc larger than every required value is kept unchanged.
            values.Bc = System.Math.Max(values.Bc, maxMaintainingValue);
        }
        /// <summary>
        /// 計算
        /// </summary>
        /// <param name="inputValue"></param>
        /// <returns></returns>
        public FutonKagoApplicationResultData Calc(FutonKagoApplicationData inputValue)
        {
            // A new result object is built on each call. The input data, however, is changed in
            // place by the steps below (for example N, RowN, B1, B2, Bc and the slip angle range),
            // so a second Calc on the same object starts from those changed values.
            FutonKagoApplicationResultData result = new FutonKagoApplicationResultData();

            // Free walls need their placement first, because SetInputValue reads RowN from it.
            if(inputValue.RetainingWall == RetainingWallType.Free)
            {
                // 自由式の計算データ作成
                CalcFreeBlocks(inputValue, result);
            }
            // SetInputValue runs for every wall type. It must follow CalcFreeBlocks and come
            // before every step that reads N, B1 or B2.
            SetInputValue(inputValue);
            // Free walls already set KagoPlacementPolygons in CalcFreeBlocks, and SetPoints would
            // overwrite them.
            if (inputValue.RetainingWall != RetainingWallType.Free)
            {
                SetPoints(inputValue, result);
            }
            // SetCadMaterialTable may reset L, so it runs before any weight is taken.
            SetCadMaterialTable(inputValue, result);
            // LimitBc reads KagoPlacementPolygons and must follow the placement steps.
            LimitBc(inputValue, result);

            // One RowCalculationData per row. Every later step indexes EachRow[i] for i < N.
            for (int i = 0; i < inputValue.N; ++i)
            {
                result.EachRow.Add(new RowCalculationData());
            }

            // This must come before the earth pressure step. It sets the back-face points, Alpha
            // and the OmegaStart/OmegaEnd range that CalcKusabi iterates over.
            CalcRetainingWallBack(inputValue, result);                  // 面毎の擁壁背面座標を求める算出条件

            // Self weight fills EachRow[i].SubTotalKagoWeight and EachRow[i].KagoWeight. TotalLoad
            // reads the latter for every row.
            CalcWallLoad(inputValue, result);                           // 自重

            // A skipped optional step leaves its per-row field unset. TotalLoad reads each of
            // these fields only when the matching flag is on.
            if (inputValue.ConsidersEarthPressure)
            {
                CalcKusabi(inputValue, result);                             // 土圧
            }
            if(inputValue.ConsidersWaterPressure)
            {
                CalcWaterPressure(inputValue, result);                      // 水圧
            }
            if(inputValue.ConsidersFruid)
            {
                CalcFluidForce(inputValue, result);                     // 流体力算出条件
            }

            // TotalLoad sums whatever optional loads were computed above. The checks after it read
            // only these totals, D and E.
            TotalLoad(inputValue, result);                                       // 荷重合計計算

            // The compressive check runs only for these two references. Otherwise
            // result.Compressive is left as constructed.
            if(inputValue.CompressiveEvaluateMethod == ReferencesBookType.Donou || inputValue.CompressiveEvaluateMethod == ReferencesBookType.Rubblenet)
            {
                CalcCompressive(inputValue, result);                                // 基礎の圧縮力算出条件
            }
            
            // Sliding, overturning and bearing always run. CalcOverturning writes each row's B,
            // and the bearing check uses row 0 only.
            CalcSliding(inputValue, result);                                    // 滑動算出条件

            CalcOverturning(inputValue, result);                                // 転倒算出条件

            CalcBearing(inputValue, result);                                    // 支持力算出条件

            // The tractive check reads only input values, not the load totals computed above.
            if (inputValue.CalculatesTractive)
            {
                CalcTractive(inputValue, result);                                   // 掃流力算出条件
            }

            // HasCalculated is set only after every step above has run.
            result.HasCalculated = true;
            return result;
        }
        /// <summary>
        /// かごの自重計算を行う
        /// </summary>
        private void CalcWallLoad(FutonKagoApplicationData values, FutonKagoApplicationResultData result)
        {
            // Works in two passes. The first records one or more weight pieces for each row, split
            // at the water line into submerged parts (GammaCW) and dry parts (GammaC), with arms
            // measured from the front toe of the bottom row. The second pass adds each row to
            // every row above it and moves the moments to that row's own toe.
            switch(values.KagoMethod)
            {
                case KagoMethodType.Manual:
                    SubTotalKagoWeight subTotal = new SubTotalKagoWeight();
                    KagoWeight temp = new KagoWeight();

                    // Without a water shield each row gets one entry covering its full width,
                    // split at the front water level.
                    if (values.ConsidersWaterShield == false)
                    {
                        // 水没部
                        double waterLevel;
                        if (!values.ConsidersFrontWater)
                        {
                            waterLevel = 0;
                        }
                        else
                        {
                            // The level is capped at H1, so water above the crest submerges every
                            // row and nothing more.
                            waterLevel = System.Math.Min(values.Df + values.Hd, values.H1);
                        }

                        // waterSum is the number of rows fully under water. Example: waterLevel =
                        // 1.2 and H = 0.5 give 2 full rows, with a 0.2 submerged band in row 2.
                        int waterSum = System.Math.Min((int)System.Math.Floor(waterLevel / values.H), values.N);
                        for (int i = 0; i < waterSum; i++)
                        {
                            temp = new KagoWeight();

                            // 水没部面積
                            temp.InWaterArea = MathUtils.RoundOff(values.H * values.B * values.RowN[i], 3);
                            // A fully submerged row weighs H·B·RowN[i]·GammaCW. Example: H = 0.5,
                            // B = 1, RowN[i] = 4 and GammaCW = 9 give area 2 and force 18.
                            temp.InWaterForce = MathUtils.RoundOff(temp.InWaterArea * values.GammaCW, 3);
                            // 水没部アーム長：下から上に積む擁壁では自由式以外はHを引いてN1をかける
                            switch (values.RetainingWall)
                            {
                                // Example: N1 = 0.5, H = 0.5, i = 1, RowN[1] = 3 and B = 1 give
                                // 0.25 + 1.5 + 0.125 = 1.875.
                                case RetainingWallType.Leaning:
                                    // Leaning rows shift forward by N1·H per row, so the arm is
                                    // the row offset plus half the row width plus the batter at
                                    // mid-height.
                                    temp.InWaterArm = MathUtils.RoundOff(values.N1 * values.H * i + values.RowN[i] * values.B / 2 + values.H / 2 * values.N1, 3);
                                    break;
                                case RetainingWallType.Gravity:
                                    // Gravity rows are centred over the bottom row, so every row
                                    // shares the arm RowN[0]·B/2.
                                    temp.InWaterArm = MathUtils.RoundOff(values.RowN[0] * values.B / 2, 3);
                                    break;
                                case RetainingWallType.Free:
                                    // topRow becomes the index of row i's first block in the flat
                                    // placement list.
                                    int topRow = 0;
                                    for (int beforeRow = 0; beforeRow < i; beforeRow++)
                                    {
                                        topRow += values.RowN[beforeRow];
                                    }
                                    // Free rows take their actual left edge from the placement,
                                    // measured from the first block.
                                    temp.InWaterArm = MathUtils.RoundOff(result.KagoPlacementPolygons[topRow][0].X -
                                        result.KagoPlacementPolygons[0][0].X + (values.RowN[i] * values.B) / 2, 3);
                                    break;
                            }
                            // 水没部地点回転モーメント
                            temp.InWaterMoment = MathUtils.RoundOff(temp.InWaterForce * temp.InWaterArm, 3);

                            // Deep copies keep the running subtotal and the per-row list from
                            // sharing one object.
                            subTotal.Add((KagoWeight)DeepCopyUtils.DeepCopy(temp));
                            result.EachRow[i].SubTotalKagoWeight.Add((KagoWeight)DeepCopyUtils.DeepCopy(temp));
                        }
                        // Only a row that the water line cuts is split. When every row is
                        // submerged, waterSum equals N and this part is skipped.
                        if (waterSum < values.N)
                        {
                            // When the water level falls exactly on a row boundary, this row gets
                            // a zero-height submerged part and a full-height dry part, so every
                            // row above the water still gets one entry. With no front water,
                            // waterSum is 0 and row 0 is handled here, entirely dry.
                            temp = new KagoWeight();

                            // 一番上の水面付近
                            double lastNLength = waterLevel - (values.H * waterSum);
                            // Submerged height of the cut row times its width. Example: waterLevel
                            // = 1.2, H = 0.5 and waterSum = 2 give a 0.2 band.
                            temp.InWaterArea = MathUtils.RoundOff((waterLevel - (values.H * waterSum)) * values.B * values.RowN[waterSum], 3);
                            temp.InWaterForce = MathUtils.RoundOff(temp.InWaterArea * values.GammaCW, 3);
                            switch (values.RetainingWall)
                            {
                                case RetainingWallType.Leaning:
                                    // The submerged band is lastNLength high, so its batter term
                                    // uses half that height instead of H/2.
                                    temp.InWaterArm = MathUtils.RoundOff(values.N1 * values.H * waterSum + values.RowN[waterSum] * values.B / 2 + lastNLength / 2 * values.N1, 3);
                                    break;
                                case RetainingWallType.Gravity:
                                    temp.InWaterArm = MathUtils.RoundOff(values.RowN[0] * values.B / 2, 3);
                                    break;
                                case RetainingWallType.Free:
                                    int topRow = 0;
                                    for (int beforeRow = 0; beforeRow < waterSum; beforeRow++)
                                    {
                                        topRow += values.RowN[beforeRow];
                                    }
                                    temp.InWaterArm = MathUtils.RoundOff(result.KagoPlacementPolygons[topRow][0].X -
                                        result.KagoPlacementPolygons[0][0].X + (values.RowN[waterSum] * values.B) / 2, 3);
                                    break;
                            }
                            temp.InWaterMoment = MathUtils.RoundOff(temp.InWaterForce * temp.InWaterArm, 3);

                            // 水面の外にある部分
                            temp.OnWaterArea = MathUtils.RoundOff(((values.H * (waterSum + 1)) - waterLevel) * values.B * values.RowN[waterSum], 3);
                            // This is the dry band of the cut row, from the water line up to the
                            // row top. Example: H = 0.5, waterSum = 2 and waterLevel = 1.2 give a
                            // height of 1.5 − 1.2 = 0.3.
                            temp.OnWaterForce = MathUtils.RoundOff(temp.OnWaterArea * values.GammaC, 3);
                            switch (values.RetainingWall)
                            {
                                case RetainingWallType.Leaning:
                                    // The above-water band starts lastNLength higher, so its arm
                                    // adds that much batter before the half-band batter.
                                    temp.OnWaterArm = MathUtils.RoundOff(values.N1 * values.H * waterSum + values.N1 * lastNLength + values.RowN[waterSum] * values.B / 2 + ((values.H - lastNLength) / 2 * values.N1), 3);
                                    break;
                                case RetainingWallType.Gravity:
                                    temp.OnWaterArm = MathUtils.RoundOff(values.RowN[0] * values.B / 2, 3);
                                    break;
                                case RetainingWallType.Free:
                                    int topRow = 0;
                                    for (int beforeRow = 0; beforeRow < waterSum; beforeRow++)
                                    {
                                        topRow += values.RowN[beforeRow];
                                    }
                                    temp.OnWaterArm = MathUtils.RoundOff(result.KagoPlacementPolygons[topRow][0].X -
                                        result.KagoPlacementPolygons[0][0].X + (values.RowN[waterSum] * values.B) / 2, 3);
                                    break;
                            }
                            temp.OnWaterMoment = MathUtils.RoundOff(temp.OnWaterForce * temp.OnWaterArm, 3);

                            subTotal.Add((KagoWeight)DeepCopyUtils.DeepCopy(temp));
                            result.EachRow[waterSum].SubTotalKagoWeight.Add((KagoWeight)DeepCopyUtils.DeepCopy(temp));
                        }
                        // Rows fully above water carry only OnWater values.
                        for (int i = waterSum + 1; i < values.N; i++)
                        {
                            // Rows above the cut row are entirely dry. Their InWater fields are
                            // not assigned.
                            temp = new KagoWeight();

                            // 水没部以外を順に積上げる
                            temp.OnWaterArea = MathUtils.RoundOff(values.H * values.B * values.RowN[i], 3);
                            temp.OnWaterForce = MathUtils.RoundOff(temp.OnWaterArea * values.GammaC, 3);
                            switch (values.RetainingWall)
                            {
                                case RetainingWallType.Leaning:
                                    temp.OnWaterArm = MathUtils.RoundOff(values.N1 * values.H * i + values.RowN[i] * values.B / 2 + values.H / 2 * values.N1, 3);
                                    break;
                                case RetainingWallType.Gravity:
                                    temp.OnWaterArm = MathUtils.RoundOff(values.RowN[0] * values.B / 2, 3);
                                    break;
                                case RetainingWallType.Free:
                                    int topRow = 0;
                                    for (int beforeRow = 0; beforeRow < i; beforeRow++)
                                    {
                                        topRow += values.RowN[beforeRow];
                                    }
                                    temp.OnWaterArm = MathUtils.RoundOff(result.KagoPlacementPolygons[topRow][0].X -
                                        result.KagoPlacementPolygons[0][0].X + (values.RowN[i] * values.B) / 2, 3);
                                    break;
                            }
                            temp.OnWaterMoment = MathUtils.RoundOff(temp.OnWaterForce * temp.OnWaterArm, 3);
                            subTotal.Add((KagoWeight)DeepCopyUtils.DeepCopy(temp));
                            result.EachRow[i].SubTotalKagoWeight.Add((KagoWeight)DeepCopyUtils.DeepCopy(temp));
                        }
                    }
                    else
                    {
                        // With a water shield, the front column of each row (one block wide) is
                        // loaded by the front water level. The remaining RowN − 1 blocks are
                        // loaded by the level H2 behind the shield. Each row therefore gets two
                        // entries.
                        List<KagoWeight> subTotal_Front = new SubTotalKagoWeight();
                        KagoWeight temp_Front = new KagoWeight();

                        // waterLevel2 is the water level behind the shield. waterSum2 is capped at
                        // N, so an H2 above the wall makes every shield part fully submerged.
                        double waterLevel2 = values.H2;

                        // 水没部
                        double waterLevel;
                        if (values.ConsidersFrontWater == false)
                        {
                            waterLevel = 0;
                        }
                        else
                        {
                            waterLevel = System.Math.Min(values.Df + values.Hd, values.H1);
                        }

                        // This is the same count as without a shield: the number of rows fully
                        // below the front level.
                        int waterSum = System.Math.Min((int)System.Math.Floor(waterLevel / values.H), values.N);
                        // waterSum2 counts rows fully below the shield water level H2.
                        int waterSum2 = System.Math.Min((int)System.Math.Floor(waterLevel2 / values.H), values.N);

                        // 正味かごでの計算
                        for (int i = 0; i < waterSum; i++)
                        {
                            // The front column of row i is one block, B wide and H high, checked
                            // against the front water level. Example: H = 0.5 and B = 1 give a
                            // submerged area of 0.5.
                            temp_Front = new KagoWeight();

                            // 水没部面積
                            temp_Front.InWaterArea = MathUtils.RoundOff(values.H * values.B, 3);
                            temp_Front.InWaterForce = MathUtils.RoundOff(temp_Front.InWaterArea * values.GammaCW, 3);
                            // 水没部アーム長：下から上に積む擁壁では自由式以外はHを引いてN1をかける
                            switch (values.RetainingWall)
                            {
                                case RetainingWallType.Leaning:
                                    // The front block's centre lies B/2 past the row's toe at
                                    // N1·H·i, plus the batter at mid-height.
                                    temp_Front.InWaterArm = MathUtils.RoundOff(values.N1 * values.H * i + values.B / 2 + values.H / 2 * values.N1, 3);
                                    break;
                                case RetainingWallType.Gravity:
                                    // For gravity rows the front column is measured from row i's
                                    // own toe at N1·H·i, not from the base centre as in the case
                                    // without a shield.
                                    temp_Front.InWaterArm = MathUtils.RoundOff(values.N1 * values.H * i + values.B / 2, 3);
                                    break;
                                case RetainingWallType.Free:
                                    int topRow = 0;
                                    for (int beforeRow = 0; beforeRow < i; beforeRow++)
                                    {
                                        topRow += values.RowN[beforeRow];
                                    }
                                    temp_Front.InWaterArm = MathUtils.RoundOff(result.KagoPlacementPolygons[topRow][0].X -
                                        result.KagoPlacementPolygons[0][0].X + values.B / 2, 3);
                                    break;
                            }
                            // 水没部地点回転モーメント
                            temp_Front.InWaterMoment = MathUtils.RoundOff(temp_Front.InWaterForce * temp_Front.InWaterArm, 3);

                            subTotal_Front.Add((KagoWeight)DeepCopyUtils.DeepCopy(temp_Front));
                            result.EachRow[i].SubTotalKagoWeight.Add((KagoWeight)DeepCopyUtils.DeepCopy(temp_Front));

                        }
                        if (waterSum < values.N)
                        {
                            temp_Front = new KagoWeight();

                            // 一番上の水面付近
                            double lastNLength = waterLevel - (values.H * waterSum);
                            // The cut row's front column is split at the front water level in the
                            // same way as the full-width case, but with a single block width.
                            temp_Front.InWaterArea = MathUtils.RoundOff((waterLevel - (values.H * waterSum)) * values.B, 3);
                            temp_Front.InWaterForce = MathUtils.RoundOff(temp_Front.InWaterArea * values.GammaCW, 3);
                            switch (values.RetainingWall)
                            {
                                case RetainingWallType.Leaning:
                                    temp_Front.InWaterArm = MathUtils.RoundOff(values.N1 * values.H * waterSum + values.B / 2 + lastNLength / 2 * values.N1, 3);
                                    break;
                                case RetainingWallType.Gravity:
                                    temp_Front.InWaterArm = MathUtils.RoundOff(values.N1 * values.H * waterSum + values.B / 2, 3);
                                    break;
                                case RetainingWallType.Free:
                                    int topRow = 0;
                                    for (int beforeRow = 0; beforeRow < waterSum; beforeRow++)
                                    {
                                        topRow += values.RowN[beforeRow];
                                    }
                                    temp_Front.InWaterArm = MathUtils.RoundOff(result.KagoPlacementPolygons[topRow][0].X -
                                        result.KagoPlacementPolygons[0][0].X + values.B / 2, 3);
                                    break;
                            }
                            temp_Front.InWaterMoment = MathUtils.RoundOff(temp_Front.InWaterForce * temp_Front.InWaterArm, 3);

                            // 水面の外にある部分
                            temp_Front.OnWaterArea = MathUtils.RoundOff(((values.H * (waterSum + 1)) - waterLevel) * values.B, 3);
                            temp_Front.OnWaterForce = MathUtils.RoundOff(temp_Front.OnWaterArea * values.GammaC, 3);
                            switch (values.RetainingWall)
                            {
                                case RetainingWallType.Leaning:
                                    temp_Front.OnWaterArm = MathUtils.RoundOff(values.N1 * values.H * waterSum + values.N1 * lastNLength + values.B / 2 + ((values.H - lastNLength) / 2 * values.N1), 3);
                                    break;
                                case RetainingWallType.Gravity:
                                    temp_Front.OnWaterArm = MathUtils.RoundOff(values.N1 * values.H * waterSum + values.B / 2, 3);
                                    break;
                                case RetainingWallType.Free:
                                    int topRow = 0;
                                    for (int beforeRow = 0; beforeRow < waterSum; beforeRow++)
                                    {
                                        topRow += values.RowN[beforeRow];
                                    }
                                    temp_Front.OnWaterArm = MathUtils.RoundOff(result.KagoPlacementPolygons[topRow][0].X -
                                        result.KagoPlacementPolygons[0][0].X + values.B / 2, 3);
                                    break;
                            }
                            temp_Front.OnWaterMoment = MathUtils.RoundOff(temp_Front.OnWaterForce * temp_Front.OnWaterArm, 3);

                            subTotal_Front.Add((KagoWeight)DeepCopyUtils.DeepCopy(temp_Front));
                            result.EachRow[waterSum].SubTotalKagoWeight.Add((KagoWeight)DeepCopyUtils.DeepCopy(temp_Front));

                        }
                        // Front columns of rows above the front water level are dry and use
                        // GammaC.
                        for (int i = waterSum + 1; i < values.N; i++)
                        {
                            temp_Front = new KagoWeight();

                            // 水没部以外を順に積上げる
                            temp_Front.OnWaterArea = MathUtils.RoundOff(values.H * values.B, 3);
                            temp_Front.OnWaterForce = MathUtils.RoundOff(temp_Front.OnWaterArea * values.GammaC, 3);
                            switch (values.RetainingWall)
                            {
                                case RetainingWallType.Leaning:
                                    temp_Front.OnWaterArm = MathUtils.RoundOff(values.N1 * values.H * i + values.B / 2 + values.H / 2 * values.N1, 3);
                                    break;
                                case RetainingWallType.Gravity:
                                    temp_Front.OnWaterArm = MathUtils.RoundOff(values.N1 * values.H * i + values.B / 2, 3);
                                    break;
                                case RetainingWallType.Free:
                                    int topRow = 0;
                                    for (int beforeRow = 0; beforeRow < i; beforeRow++)
                                    {
                                        topRow += values.RowN[beforeRow];
                                    }
                                    temp_Front.OnWaterArm = MathUtils.RoundOff(result.KagoPlacementPolygons[topRow][0].X -
                                        result.KagoPlacementPolygons[0][0].X + values.B / 2, 3);
                                    break;
                            }
                            temp_Front.OnWaterMoment = MathUtils.RoundOff(temp_Front.OnWaterForce * temp_Front.OnWaterArm, 3);

                            subTotal_Front.Add((KagoWeight)DeepCopyUtils.DeepCopy(temp_Front));
                            result.EachRow[i].SubTotalKagoWeight.Add((KagoWeight)DeepCopyUtils.DeepCopy(temp_Front));
                        }

                        // 前面のかごの幅を考慮する
                        List<KagoWeight> subTotal_Shield = new SubTotalKagoWeight();
                        // The shield part of each row is split at H2 instead of the front level,
                        // so its submerged rows can differ from those of the front column.
                        KagoWeight temp_Shield = new KagoWeight();

                        for (int i = 0; i < waterSum2; i++)
                        {
                            temp_Shield = new KagoWeight();

                            // The shield part excludes the front block, hence RowN − 1 blocks,
                            // with the arm shifted back by one block width B.
                            temp_Shield.InWaterArea = MathUtils.RoundOff(values.H * values.B * (values.RowN[i] - 1), 3);
                            // Example: H = 0.5, B = 1 and RowN[i] = 4 give a shield area of 1.5.
                            temp_Shield.InWaterForce = MathUtils.RoundOff(temp_Shield.InWaterArea * values.GammaCW, 3);
                            // 水没部アーム長：下から上に積む擁壁では自由式以外はHを引いてN1をかける
                            switch (values.RetainingWall)
                            {
                                case RetainingWallType.Leaning:
                                    // Example: B = 1, N1 = 0.5, H = 0.5, i = 0 and RowN[0] = 4
                                    // give 1 + 0 + 1.5 + 0.125 = 2.625.
                                    temp_Shield.InWaterArm = MathUtils.RoundOff(values.B + values.N1 * values.H * i + (values.RowN[i] - 1) * values.B / 2 + values.H / 2 * values.N1, 3);
                                    break;
                                case RetainingWallType.Gravity:
                                    // This equals (RowN[0] + 1)·B/2, the centre of the bottom row
                                    // moved back by half a block. Example: RowN[0] = 4 and B = 1
                                    // give 2.5.
                                    temp_Shield.InWaterArm = MathUtils.RoundOff(values.B + (values.RowN[0] - 1) * values.B / 2, 3);
                                    break;
                                case RetainingWallType.Free:
                                    int topRow = 0;
                                    for (int beforeRow = 0; beforeRow < i; beforeRow++)
                                    {
                                        topRow += values.RowN[beforeRow];
                                    }
                                    temp_Shield.InWaterArm = MathUtils.RoundOff(result.KagoPlacementPolygons[topRow][0].X -
                                        result.KagoPlacementPolygons[0][0].X + values.B + (values.RowN[i] - 1) * values.B / 2, 3);
                                    break;
                            }
                            // 水没部地点回転モーメント
                            temp_Shield.InWaterMoment = MathUtils.RoundOff(temp_Shield.InWaterForce * temp_Shield.InWaterArm, 3);

                            subTotal_Shield.Add((KagoWeight)DeepCopyUtils.DeepCopy(temp_Shield));
                            result.EachRow[i].SubTotalKagoWeight.Add((KagoWeight)DeepCopyUtils.DeepCopy(temp_Shield));
                        }
                        // The shield part of the row cut by H2 is split into a submerged band
                        // lastNLength high and a dry band above it.
                        if (waterSum2 < values.N)
                        {
                            temp_Shield = new KagoWeight();

                            // 一番上の水面付近
                            double lastNLength = waterLevel2 - (values.H * waterSum2);
                            temp_Shield.InWaterArea = MathUtils.RoundOff((waterLevel2 - (values.H * waterSum2)) * values.B * (values.RowN[waterSum2] - 1), 3);
                            temp_Shield.InWaterForce = MathUtils.RoundOff(temp_Shield.InWaterArea * values.GammaCW, 3);
                            switch (values.RetainingWall)
                            {
                                case RetainingWallType.Leaning:
                                    temp_Shield.InWaterArm = MathUtils.RoundOff(values.B + values.N1 * values.H * waterSum2 + (values.RowN[waterSum2] - 1) * values.B / 2 + lastNLength / 2 * values.N1, 3);
                                    break;
                                case RetainingWallType.Gravity:
                                    temp_Shield.InWaterArm = MathUtils.RoundOff(values.B + (values.RowN[0] - 1) * values.B / 2, 3);
                                    break;
                                case RetainingWallType.Free:
                                    int topRow = 0;
                                    for (int beforeRow = 0; beforeRow < waterSum2; beforeRow++)
                                    {
                                        topRow += values.RowN[beforeRow];
                                    }
                                    temp_Shield.InWaterArm = MathUtils.RoundOff(result.KagoPlacementPolygons[topRow][0].X -
                                        result.KagoPlacementPolygons[0][0].X + values.B + (values.RowN[waterSum2] - 1) * values.B / 2, 3);
                                    break;
                            }
                            temp_Shield.InWaterMoment = MathUtils.RoundOff(temp_Shield.InWaterForce * temp_Shield.InWaterArm, 3);

                            // 水面の外にある部分
                            temp_Shield.OnWaterArea = MathUtils.RoundOff(((values.H * (waterSum2 + 1)) - waterLevel2) * values.B * (values.RowN[waterSum2] - 1), 3);
                            temp_Shield.OnWaterForce = MathUtils.RoundOff(temp_Shield.OnWaterArea * values.GammaC, 3);
                            switch (values.RetainingWall)
                            {
                                case RetainingWallType.Leaning:
                                    temp_Shield.OnWaterArm = MathUtils.RoundOff(values.B + values.N1 * values.H * waterSum2 + values.N1 * lastNLength + (values.RowN[waterSum2] - 1) * values.B / 2 + ((values.H - lastNLength) / 2 * values.N1), 3);
                                    break;
                                case RetainingWallType.Gravity:
                                    temp_Shield.OnWaterArm = MathUtils.RoundOff(values.B + (values.RowN[0] - 1) * values.B / 2, 3);
                                    break;
                                case RetainingWallType.Free:
                                    int topRow = 0;
                                    for (int beforeRow = 0; beforeRow < waterSum2; beforeRow++)
                                    {
                                        topRow += values.RowN[beforeRow];
                                    }
                                    temp_Shield.OnWaterArm = MathUtils.RoundOff(result.KagoPlacementPolygons[topRow][0].X -
                                        result.KagoPlacementPolygons[0][0].X + values.B + (values.RowN[waterSum2] - 1) * values.B / 2, 3);
                                    break;
                            }
                            temp_Shield.OnWaterMoment = MathUtils.RoundOff(temp_Shield.OnWaterForce * temp_Shield.OnWaterArm, 3);

                            subTotal_Shield.Add((KagoWeight)DeepCopyUtils.DeepCopy(temp_Shield));
                            result.EachRow[waterSum2].SubTotalKagoWeight.Add((KagoWeight)DeepCopyUtils.DeepCopy(temp_Shield));
                        }
                        // Shield parts of rows above H2 are dry and use GammaC.
                        for (int i = waterSum2 + 1; i < values.N; i++)
                        {
                            temp_Shield = new KagoWeight();

                            // 水没部以外を順に積上げる
                            temp_Shield.OnWaterArea = MathUtils.RoundOff(values.H * values.B * (values.RowN[i] - 1), 3);
                            temp_Shield.OnWaterForce = MathUtils.RoundOff(temp_Shield.OnWaterArea * values.GammaC, 3);
                            switch (values.RetainingWall)
                            {
                                case RetainingWallType.Leaning:
                                    temp_Shield.OnWaterArm = MathUtils.RoundOff(values.B + values.N1 * values.H * i + (values.RowN[i] - 1) * values.B / 2 + values.H / 2 * values.N1, 3);
                                    break;
                                case RetainingWallType.Gravity:
                                    temp_Shield.OnWaterArm = MathUtils.RoundOff(values.B + (values.RowN[0] - 1) * values.B / 2, 3);
                                    break;
                                case RetainingWallType.Free:
                                    int topRow = 0;
                                    for (int beforeRow = 0; beforeRow < i; beforeRow++)
                                    {
                                        topRow += values.RowN[beforeRow];
                                    }
                                    temp_Shield.OnWaterArm = MathUtils.RoundOff(result.KagoPlacementPolygons[topRow][0].X -
                                        result.KagoPlacementPolygons[0][0].X + values.B + (values.RowN[i] - 1) * values.B / 2, 3);
                                    break;
                            }
                            temp_Shield.OnWaterMoment = MathUtils.RoundOff(temp_Shield.OnWaterForce * temp_Shield.OnWaterArm, 3);
                            subTotal_Shield.Add(temp_Shield);
                            result.EachRow[i].SubTotalKagoWeight.Add((KagoWeight)DeepCopyUtils.DeepCopy(temp_Shield));
                        }
                    }
                    break;
                // Quadrangle uses the two polygons from SetPoints: KagoPolygons[1] for the
                // submerged band and KagoPolygons[0] for the part above it. Together they make a
                // single entry in EachRow[0].
                case KagoMethodType.Quadrangle:
                    {
                        SubTotalKagoWeight quadSubTotal = new SubTotalKagoWeight();
                        KagoWeight quadWeight = new KagoWeight();

                        // Without front water the in-water fields are not assigned, and
                        // KagoPolygons[0] already covers the whole section from the base.
                        if (values.ConsidersFrontWater)
                        {
                            // 水没部
                            double waterLevel = System.Math.Min(values.Df + values.Hd, values.H1);
                            // The polygon area gives the band area directly. Example for Gravity:
                            // B2 = 3, N1 = 0.5 and hh = 1 give a band of (3 + 2)/2·1 = 2.5.
                            quadWeight.InWaterArea = MathUtils.RoundOff(result.KagoPolygons[1].GetArea(), 3);
                            quadWeight.InWaterForce = MathUtils.RoundOff(quadWeight.InWaterArea * values.GammaCW, 3);
                            switch (values.RetainingWall)
                            {
                                case RetainingWallType.Gravity:
                                    // A gravity trapezoid is symmetric, so the centroid of each
                                    // horizontal part lies above B2/2.
                                    quadWeight.InWaterArm = MathUtils.RoundOff(values.B2 / 2, 3);
                                    break;
                                case RetainingWallType.Leaning:
                                    // For Leaning the band is a parallelogram, and its centre
                                    // moves forward by N1 times half the water height.
                                    quadWeight.InWaterArm = MathUtils.RoundOff(values.B2 / 2 + waterLevel / 2 * values.N1, 3);
                                    break;
                            }
                            quadWeight.InWaterMoment = MathUtils.RoundOff(quadWeight.InWaterForce * quadWeight.InWaterArm, 3);
                        }

                        // 水面の外にある部分
                        quadWeight.OnWaterArea = MathUtils.RoundOff(result.KagoPolygons[0].GetArea(), 3);
                        quadWeight.OnWaterForce = MathUtils.RoundOff(quadWeight.OnWaterArea * values.GammaC, 3);
                        switch (values.RetainingWall)
                        {
                            case RetainingWallType.Gravity:
                                quadWeight.OnWaterArm = MathUtils.RoundOff(values.B2 / 2, 3);
                                break;
                            case RetainingWallType.Leaning:
                                // Example: hh = 0, B2 = 1, H1 = 2 and N1 = 0.5 give 0 + 0.5 + 0.5
                                // = 1.0.
                                quadWeight.OnWaterArm = MathUtils.RoundOff(result.KagoPolygons[0][0].X +
                                    (result.KagoPolygons[0][3].X - result.KagoPolygons[0][0].X) / 2 +
                                    (result.KagoPolygons[0][1].Y - result.KagoPolygons[0][0].Y) / 2 * values.N1, 3);
                                break;
                        }
                        quadWeight.OnWaterMoment = MathUtils.RoundOff(quadWeight.OnWaterForce * quadWeight.OnWaterArm, 3);

                        quadSubTotal.Add(quadWeight);
                        // The row entry gets a deep copy, so later changes to quadWeight do not
                        // reach it.
                        result.EachRow[0].SubTotalKagoWeight.Add((KagoWeight)DeepCopyUtils.DeepCopy(quadWeight));
                    }
                    break;
            }

            switch(values.KagoMethod)
            {
                case KagoMethodType.Manual:
                    // Second pass: row i's weight is the sum of row i and every row above it, with
                    // moments re-based to row i's own toe. The loop over k assumes each of those
                    // rows holds at least as many subtotal entries as row i.
                    if (values.RetainingWall != RetainingWallType.Free)
                    {
                        for (int i = 0; i < values.N; i++)
                        {
                            KagoWeight weight = new KagoWeight();
                            // j runs from row i to the top row. EachRow[N − 1] therefore holds
                            // only its own weight, and EachRow[0] the weight of the whole wall.
                            for (int j = i; j < values.N; j++)
                            {
                                for (int k = 0; k < result.EachRow[i].SubTotalKagoWeight.Count(); k++)
                                {
                                    weight.InWaterArea += MathUtils.RoundOff(result.EachRow[j].SubTotalKagoWeight[k].InWaterArea, 3);
                                    weight.InWaterForce += MathUtils.RoundOff(result.EachRow[j].SubTotalKagoWeight[k].InWaterForce, 3);
                                    // Subtracting i·H·N1 moves the arm from the bottom row's toe
                                    // to row i's toe. Example: arm 1.875, i = 1, H = 0.5 and N1 =
                                    // 0.5 give 1.625.
                                    weight.InWaterMoment += MathUtils.RoundOff(
                                        result.EachRow[j].SubTotalKagoWeight[k].InWaterForce *
                                        (result.EachRow[j].SubTotalKagoWeight[k].InWaterArm - (i * values.H * values.N1)), 3);
                                    weight.OnWaterArea += MathUtils.RoundOff(result.EachRow[j].SubTotalKagoWeight[k].OnWaterArea, 3);
                                    weight.OnWaterForce += MathUtils.RoundOff(result.EachRow[j].SubTotalKagoWeight[k].OnWaterForce, 3);
                                    weight.OnWaterMoment += MathUtils.RoundOff(
                                        result.EachRow[j].SubTotalKagoWeight[k].OnWaterForce *
                                        (result.EachRow[j].SubTotalKagoWeight[k].OnWaterArm - (i * values.H * values.N1)), 3);
                                }
                            }
                            // Each term was rounded as it was added. The sums are rounded again to
                            // three decimals.
                            weight.InWaterArea = MathUtils.RoundOff(weight.InWaterArea, 3);
                            weight.InWaterForce = MathUtils.RoundOff(weight.InWaterForce, 3);
                            weight.InWaterMoment = MathUtils.RoundOff(weight.InWaterMoment, 3);
                            weight.OnWaterArea = MathUtils.RoundOff(weight.OnWaterArea, 3);
                            weight.OnWaterForce = MathUtils.RoundOff(weight.OnWaterForce, 3);
                            weight.OnWaterMoment = MathUtils.RoundOff(weight.OnWaterMoment, 3);

                            // A zero force gives arm 0 instead of dividing by zero.
                            weight.InWaterArm = weight.InWaterForce == 0 ? 0 : MathUtils.RoundOff(weight.InWaterMoment / weight.InWaterForce, 3);
                            weight.OnWaterArm = weight.OnWaterForce == 0 ? 0 : MathUtils.RoundOff(weight.OnWaterMoment / weight.OnWaterForce, 3);

                            result.EachRow[i].KagoWeight = (KagoWeight)DeepCopyUtils.DeepCopy(weight);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < values.N; ++i)
                        {
                            KagoWeight weight = new KagoWeight();

                            // 自由式　下部擁壁背面をもとにかご工の配置が異なるため計算した配置を使用
                            double baseX = result.KagoPlacementPolygons[0][0].X;
                            // rowCount becomes the index of row i's first block, whose left edge
                            // is taken as row i's toe.
                            int rowCount = 0;
                            for (int j = 0; j < i; j++)
                            {
                                rowCount += values.RowN[j];
                            }
                            // For Free walls the toe of row i is taken from its first block, since
                            // rows do not step by a fixed N1.
                            double nowRow0X = MathUtils.RoundOff(result.KagoPlacementPolygons[rowCount][0].X - baseX, 3);

                            for (int j = i; j < values.N; j++)
                            {
                                for (int k = 0; k < result.EachRow[i].SubTotalKagoWeight.Count(); k++)
                                {
                                    weight.InWaterArea += MathUtils.RoundOff(result.EachRow[j].SubTotalKagoWeight[k].InWaterArea, 3);
                                    weight.InWaterForce += MathUtils.RoundOff(result.EachRow[j].SubTotalKagoWeight[k].InWaterForce, 3);
                                    // Moments are moved to row i's toe by subtracting nowRow0X
                                    // from each stored arm, in the same way Gravity and Leaning
                                    // subtract i·H·N1.
                                    weight.InWaterMoment += MathUtils.RoundOff(
                                        result.EachRow[j].SubTotalKagoWeight[k].InWaterForce *
                                        (result.EachRow[j].SubTotalKagoWeight[k].InWaterArm - nowRow0X), 3);
                                    weight.OnWaterArea += MathUtils.RoundOff(result.EachRow[j].SubTotalKagoWeight[k].OnWaterArea, 3);
                                    weight.OnWaterForce += MathUtils.RoundOff(result.EachRow[j].SubTotalKagoWeight[k].OnWaterForce, 3);
                                    weight.OnWaterMoment += MathUtils.RoundOff(
                                        result.EachRow[j].SubTotalKagoWeight[k].OnWaterForce *
                                        (result.EachRow[j].SubTotalKagoWeight[k].OnWaterArm - nowRow0X), 3);
                                }
                            }
                            weight.InWaterArea = MathUtils.RoundOff(weight.InWaterArea, 3);
                            weight.InWaterForce = MathUtils.RoundOff(weight.InWaterForce, 3);
                            weight.InWaterMoment = MathUtils.RoundOff(weight.InWaterMoment, 3);
                            weight.OnWaterArea = MathUtils.RoundOff(weight.OnWaterArea, 3);
                            weight.OnWaterForce = MathUtils.RoundOff(weight.OnWaterForce, 3);
                            weight.OnWaterMoment = MathUtils.RoundOff(weight.OnWaterMoment, 3);

                            weight.InWaterArm = weight.InWaterForce == 0 ? 0 : MathUtils.RoundOff(weight.InWaterMoment / weight.InWaterForce, 3);
                            weight.OnWaterArm = weight.OnWaterForce == 0 ? 0 : MathUtils.RoundOff(weight.OnWaterMoment / weight.OnWaterForce, 3);

                            result.EachRow[i].KagoWeight = (KagoWeight)DeepCopyUtils.DeepCopy(weight);
                        }
                    }
                    break;
                case KagoMethodType.Quadrangle:
                    // Quadrangle has a single entry, which is already the total.
                    result.EachRow[0].KagoWeight = (KagoWeight)DeepCopyUtils.DeepCopy(result.EachRow[0].SubTotalKagoWeight[0]);
                    break;
            }
        }
        /// <summary>
        /// 土圧はクサビ計算にて行う
        /// </summary>
        private void CalcKusabi(FutonKagoApplicationData values, FutonKagoApplicationResultData result)
        {
            // Rounding vertices to three decimals before taking areas keeps wedge weights
            // consistent between trials.
            Action<Polygon> roundOff = delegate (Polygon polygon)
            {
                // Each vertex is replaced in place, so the polygon passed in is changed rather
                // than a copy.
                for (int i = 0; i < polygon.Count(); i++)
                {
                    polygon[i] = new Vector(MathUtils.RoundOff(polygon[i].X, 3), MathUtils.RoundOff(polygon[i].Y, 3));
                }
            };
            // Comparisons use a 1e-8 tolerance so that vertices on the cut line are not treated as
            // crossing it.
            Func<double, double, bool> GT = (double a, double b) => a > b + 1E-8;
            // LT(a, b) is true for any a up to 1e-8 above b, so it already includes near-equality.
            // LTE adds only the exact tolerance boundary.
            Func<double, double, bool> LT = (double a, double b) => a < b + 1E-8;
            Func<double, double, bool> EQ = (double a, double b) => System.Math.Abs(a - b) <= 1E-8;
            // GTE is true when a is more than 1e-8 above b or within 1e-8 of it, so values up to
            // 1e-8 below b still count as greater or equal.
            Func<double, double, bool> GTE = (double a, double b) => a > b + 1E-8 || System.Math.Abs(a - b) <= 1E-8;
            Func<double, double, bool> LTE = (double a, double b) => a < b + 1E-8 || System.Math.Abs(a - b) <= 1E-8;
            // Splits a polygon by the vertical line x = divideX into left and right parts. A side
            // with nothing in it receives three copies of one point, which gives a zero-area
            // triangle rather than an empty polygon, so GetArea stays valid for callers.
            Action<Polygon, double, Polygon, Polygon> divide_x = delegate (Polygon all, double divideX, Polygon left, Polygon right)
            {
                // Two points on x = divideX define the cutting line for GeoUtils.GetIntersection.
                Vector divide_a = new Vector(divideX, 0);
                Vector divide_b = new Vector(divideX, 1);

                // all(台形)を分割した時の頂点群生成(divideX...垂直線を想定)
                Vector limit_left = new Vector(double.MaxValue, double.MaxValue);
                // limit_left ends as the vertex with the smallest x, the lowest one on ties.
                // limit_right ends as the vertex with the largest x, the highest one on ties.
                // Starting from the extreme values lets the first vertex replace both.
                Vector limit_right = new Vector(double.MinValue, double.MinValue);
                for (int i = 0; i < all.Count; i++)
                {
                    if (LT(all[i].X, limit_left.X))
                    {
                        limit_left = (Vector)all[i].DeepCopy();
                    }
                    else if (EQ(all[i].X, limit_left.X))
                    {
                        if (LT(all[i].Y, limit_left.Y))
                        {
                            limit_left = (Vector)all[i].DeepCopy();
                        }
                    }

                    if (GT(all[i].X, limit_right.X))
                    {
                        limit_right = (Vector)all[i].DeepCopy();
                    }
                    else if (EQ(all[i].X, limit_right.X))
                    {
                        if (GT(all[i].Y, limit_right.Y))
                        {
                            limit_right = (Vector)all[i].DeepCopy();
                        }
                    }
                }

                // 分割が不要な時
                if (GTE(limit_left.X, divideX))
                {
                    // The whole polygon lies at or beyond divideX. right gets a copy, and left
                    // gets a zero-area triangle at the leftmost vertex.
                    for (int i = 0; i < all.Count; i++)
                    {
                        right.Add(new Vector(all[i].X, all[i].Y));
                    }
                    for (int i = 0; i < 3; i++)
                    {
                        left.Add((Vector)limit_left.DeepCopy());
                    }
                }
                else if (LTE(limit_right.X, divideX))
                {
                    // The whole polygon lies at or before divideX. left gets a copy, and right
                    // gets a zero-area triangle at the rightmost vertex. Passing double.MaxValue,
                    // as the case with the heel on the boundary does, ends here for any finite
                    // polygon.
                    for (int i = 0; i < all.Count; i++)
                    {
                        left.Add(new Vector(all[i].X, all[i].Y));
                    }
                    for (int i = 0; i < 3; i++)
                    {
                        right.Add((Vector)limit_right.DeepCopy());
                    }
                }
                else
                {
                    // intersections holds each crossing point and segments holds the index of the
                    // edge it lies on. Both lists stay in edge order.
                    Polygon intersections = new Polygon();
                    List<int> segments = new List<int>();

                    // divide_x と線群が交差する点列を求める
                    for (int i = 0; i < all.Count - 1; i++)
                    {
                        Vector current = new Vector(all[i].X, all[i].Y);
                        Vector next = new Vector(all[i + 1].X, all[i + 1].Y);

                        // Zero-length edges are skipped so they cannot add a duplicate crossing.
                        if (EQ(current.X, next.X) && EQ(current.Y, next.Y)) continue;

                        Vector intersection = GeoUtils.GetIntersection(current, next, divide_a, divide_b);
                        // Vertical edges run parallel to the cut line and are skipped.
                        if (EQ(current.X, next.X)) continue;
                        // The crossing must fall within the edge's x range, using the 1e-8
                        // tolerance.
                        if (!LTE(System.Math.Min(current.X, next.X), intersection.X) || !LTE(intersection.X, System.Math.Max(current.X, next.X))) continue;
                        bool same = false;
                        // A crossing exactly at a shared vertex is found by both adjacent edges
                        // and is recorded only once.
                        for (int l = 0; l < intersections.Count; l++)
                        {
                            if (EQ(intersections[l].X, intersection.X) && EQ(intersections[l].Y, intersection.Y))
                            {
                                same = true;
                            }
                        }
                        if (!same)
                        {
                            intersections.Add(intersection);
                            segments.Add(i);
                        }
                    }

                    // 始点と終点を接続したらdivide_xと交差するかもしれないので調べる
                    Vector end = (Vector)all.Last().DeepCopy();
                    Vector begin = (Vector)all.First().DeepCopy();

                    // The closing edge from the last vertex to the first is tested separately. It
                    // is recorded with index all.Count − 1, after all the open edges.
                    if (!EQ(end.X, begin.X) || !EQ(end.Y, begin.Y))
                    {
                        Vector intersection = GeoUtils.GetIntersection(end, begin, divide_a, divide_b);
                        if (!EQ(end.X, begin.X) && LTE(System.Math.Min(end.X, begin.X), intersection.X) && LTE(intersection.X, System.Math.Max(end.X, begin.X)))
                        {
                            bool accept = false;
                            for (int l = 0; l < intersections.Count; l++)
                            {
                                if (EQ(intersections[l].X, intersection.X) && EQ(intersections[l].Y, intersection.Y))
                                {
                                    accept = true;
                                }
                            }
                            if (!accept)
                            {
                                intersections.Add(intersection);
                                segments.Add(all.Count - 1);
                            }
                        }
                    }

                    // ポリゴン生成
                    for (int i = 0; i < segments[0] + 1; i++)
                    {
                        left.Add(all[i]);
                    }
                    // The first output starts with vertices 0 up to the start of the first crossed
                    // edge, then adds the first crossing point.
                    left.Add(intersections[0]);
                    // A single crossing means the line only touches the polygon. The whole shape
                    // goes to whichever side has area, and the other side is a degenerate
                    // triangle.
                    if (intersections.Count < 2)   // divide_xと交わるのは1か所
                    {
                        for (int i = segments[0] + 1; i < all.Count(); i++)
                        {
                            left.Add(all[i]);
                        }
                        // If that chain has area, the whole polygon stays in the first output and
                        // the second output gets a zero-area triangle at the crossing.
                        if (GT(left.GetArea(), 0))
                        {
                            for (int i = 0; i < 3; i++)
                            {
                                right.Add((Vector)intersections[0].DeepCopy());
                            }
                        }
                        else
                        {
                            left = new Polygon();

                            for (int i = 0; i < 3; i++)
                            {
                                left.Add((Vector)intersections[0].DeepCopy());
                            }
                            for (int i = 0; i < all.Count; i++)
                            {
                                right.Add(new Vector(System.Math.Max(divideX, all[0].X), all[0].Y));
                            }
                        }
                    }
                    else   // divide_xと交わるのは2か所
                    {
                        // With two crossings, left gets the vertices before the first crossing and
                        // after the second. Right gets those in between.
                        left.Add(intersections[1]);
                        // The first output continues after the second crossing with the vertices
                        // from the end of the second crossed edge to the last vertex.
                        for (int i = segments[1] + 1; i < all.Count(); i++)
                        {
                            left.Add(all[i]);
                        }

                        // The second output is the chain between the two crossings: the first
                        // crossing, the vertices in between, and the second crossing.
                        right.Add(intersections[0]);
                        for (int i = segments[0] + 1; i < segments[1] + 1; i++)
                        {
                            right.Add(all[i]);
                        }
                        right.Add(intersections[1]);
                    }
                }
            };
            // Splits a polygon by the horizontal line y = divideY. Callers pass the above-water
            // output first and the submerged output second. Empty sides get a three-point
            // degenerate triangle, as in divide_x.
            Action<Polygon, double, Polygon, Polygon> divide_y = delegate (Polygon all, double divideY, Polygon top, Polygon bottom)
            {
                // Two points on y = divideY define the water line.
                Vector divide_a = new Vector(0, divideY);
                Vector divide_b = new Vector(1, divideY);

                // all(台形)を分割した時の頂点群生成(divideY...水平線を想定)
                Vector limit_top = new Vector(double.MaxValue, double.MaxValue);
                // limit_top ends as the vertex with the smallest y, the leftmost on ties.
                // limit_bottom ends as the vertex with the largest y, the rightmost on ties. The
                // tests below compare these with divideY.
                Vector limit_bottom = new Vector(double.MinValue, double.MinValue);
                for (int i = 0; i < all.Count; i++)
                {
                    if (LT(all[i].Y, limit_top.Y))
                    {
                        limit_top = (Vector)all[i].DeepCopy();
                    }
                    else if (EQ(all[i].Y, limit_top.Y))
                    {
                        if (LT(all[i].X, limit_top.X))
                        {
                            limit_top = (Vector)all[i].DeepCopy();
                        }
                    }

                    if (GT(all[i].Y, limit_bottom.Y))
                    {
                        limit_bottom = (Vector)all[i].DeepCopy();
                    }
                    else if (EQ(all[i].Y, limit_bottom.Y))
                    {
                        if (GT(all[i].X, limit_bottom.X))
                        {
                            limit_bottom = (Vector)all[i].DeepCopy();
                        }
                    }
                }

                // 分割が不要な時
                if (GTE(limit_top.Y, divideY))
                {
                    // The lowest vertex is at or above the line, so everything goes to top. With
                    // no water the line is y = 0 at the row base, so the whole wedge lands here as
                    // dry soil.
                    for (int i = 0; i < all.Count; i++)
                    {
                        top.Add(new Vector(all[i].X, all[i].Y));
                    }
                    for (int i = 0; i < 3; i++)
                    {
                        bottom.Add((Vector)limit_top.DeepCopy());
                    }
                }
                else if (LTE(limit_bottom.Y, divideY))
                {
                    // The highest vertex is at or below the line, so everything goes to bottom and
                    // top gets a zero-area triangle at the highest vertex. This happens when the
                    // water depth reaches the top of the wedge.
                    for (int i = 0; i < all.Count; i++)
                    {
                        bottom.Add((Vector)all[i].DeepCopy());
                    }
                    for (int i = 0; i < 3; i++)
                    {
                        top.Add((Vector)limit_bottom.DeepCopy());
                    }
                }
                else
                {
                    // nuSegs records the index of the edge each crossing lies on, in edge order.
                    Polygon intersections = new Polygon();
                    List<int> nuSegs = new List<int>();

                    Polygon topPolygon = new Polygon();
                    Polygon bottomPolygon = new Polygon();

                    // all が空多角形の時は何もしない
                    if (all.Count == 0) return;

                    // divide_y と線群の交点(線セグメントの始点ノード記録)
                    for (int i = 0; i < all.Count - 1; i++)
                    {
                        Vector current = new Vector(all[i].X, all[i].Y);
                        Vector next = new Vector(all[i + 1].X, all[i + 1].Y);

                        if (EQ(current.X, next.X) && EQ(current.Y, next.Y)) continue;

                        Vector intersection = GeoUtils.GetIntersection(current, next, divide_a, divide_b);

                        // A crossing at an edge's start vertex is skipped, so a vertex lying on
                        // the line is recorded by the edge that ends there.
                        if (EQ(current.X, intersection.X) && EQ(current.Y, intersection.Y)) continue;
                        // A parallel edge yields no intersection. If it lies on the water line
                        // itself, its end point is taken as the crossing.
                        if (intersection.IsEmpty)
                        {
                            if (EQ(divideY, current.Y) && EQ(divideY, next.Y))
                            {
                                intersections.Add((Vector)next.DeepCopy());
                                nuSegs.Add(i);
                            }
                            continue;
                        }
                        // The crossing must fall within the edge's y range, using the tolerance.
                        if (!LTE(System.Math.Min(current.Y, next.Y), intersection.Y) || !LTE(intersection.Y, System.Math.Max(current.Y, next.Y))) continue;
                        intersections.Add(intersection);
                        nuSegs.Add(i);
                    }

                    // 始点と終点を接続したらdivide_yと交差するかもしれない
                    Vector end = (Vector)all.Last().DeepCopy();
                    Vector begin = (Vector)all.First().DeepCopy();
                    // The closing edge is tested only when the first and last vertices differ. A
                    // horizontal closing edge is left out by the test below.
                    if (!EQ(end.X, begin.X) || !EQ(end.Y, begin.Y))
                    {
                        Vector intersection = GeoUtils.GetIntersection(end, begin, divide_a, divide_b);
                        if (!EQ(end.Y, begin.Y) && LTE(System.Math.Min(end.Y, begin.Y), intersection.Y) && LTE(intersection.Y, System.Math.Max(end.Y, begin.Y)))
                        {
                            intersections.Add(intersection);
                            nuSegs.Add(all.Count - 1);
                        }
                    }

                    // Fewer than two crossings means the line only grazes the polygon. Everything
                    // is then treated as one part.
                    if (nuSegs.Count > 1)
                    {
                        // top用頂点群
                        for (int n = 0; n < nuSegs[0] + 1; n++)
                        {
                            topPolygon.Add(all[n]);
                        }

                        // topPolygon jumps from the first crossing straight to the last one and
                        // leaves out the vertices between them, which form bottomPolygon.
                        topPolygon.Add(intersections[0]);
                        topPolygon.Add(intersections.Last());
                        for (int n = nuSegs.Last() + 1; n < all.Count; n++)
                        {
                            topPolygon.Add(all[n]);
                        }
                        // bottom用頂点群
                        bottomPolygon.Add(intersections[0]);
                        for (int n = nuSegs[0] + 1; n < nuSegs.Last() + 1; n++)
                        {
                            bottomPolygon.Add(all[n]);
                        }
                        bottomPolygon.Add(intersections.Last());
                    }
                    else
                    {
                        // With one or no crossing, topPolygon is a zero-area triangle at vertex 0
                        // and bottomPolygon is the whole shape. Vertex 0 cannot be higher than the
                        // highest vertex, so the comparison below always hands the whole shape to
                        // top.
                        topPolygon.Add(all[0]);
                        topPolygon.Add(all[0]);
                        topPolygon.Add(all[0]);
                        foreach (Vector point in all)
                        {
                            bottomPolygon.Add(point);
                        }
                    }


                    // 頂点群を y 軸に投射して逆の場合スワップする
                    double minYTop = double.MaxValue;
                    double maxYTop = double.MinValue;
                    double minYBottom = double.MaxValue;
                    double maxYBottom = double.MinValue;
                    for (int n = 0; n < topPolygon.Count; n++)
                    {
                        minYTop = System.Math.Min(minYTop, topPolygon[n].Y);
                        maxYTop = System.Math.Max(maxYTop, topPolygon[n].Y);
                    }
                    for (int n = 0; n < bottomPolygon.Count; n++)
                    {
                        minYBottom = System.Math.Min(minYBottom, bottomPolygon[n].Y);
                        maxYBottom = System.Math.Max(maxYBottom, bottomPolygon[n].Y);
                    }

                    // The two vertex chains can come out in either order depending on the
                    // polygon's winding. Comparing their highest points ensures that top always
                    // receives the upper part.
                    if (maxYTop > maxYBottom)
                    {
                        for (int n = 0; n < topPolygon.Count; n++)
                        {
                            top.Add(topPolygon[n]);
                        }
                        for (int n = 0; n < bottomPolygon.Count; n++)
                        {
                            bottom.Add(bottomPolygon[n]);
                        }
                    }
                    else
                    {
                        for (int n = 0; n < bottomPolygon.Count; n++)
                        {
                            top.Add(bottomPolygon[n]);
                        }
                        for (int n = 0; n < topPolygon.Count; n++)
                        {
                            bottom.Add(topPolygon[n]);
                        }
                    }
                }
            };


            // Water level measured from the base of the wall. The shield level H2 replaces Df + Hd
            // when a shield is considered.
            double waterBorderY = 0;    // 地下水位線の座標（原点はKk位置とする）
            // The shield level is used only when front water is considered at all. Without front
            // water the line stays at the base of the wall.
            if (values.ConsidersFrontWater)
            {
                if (values.ConsidersWaterShield)
                {
                    waterBorderY = values.H2;
                }
                else
                {
                    waterBorderY = values.Df + values.Hd;
                }
            }

            // Without ConsidersEarthPressureCutting each row gets a simple trial wedge in the back
            // fill. With it, the wedge can also be stopped by the ground boundary line (from Bc,
            // gradient N3), which adds a small wedge and its transfer force X.
            if (!values.ConsidersEarthPressureCutting)
            {
                for (int i = 0; i < values.N; ++i)
                {
                    // Trial slip angles run from OmegaStart up to at most OmegaEnd. For a row with
                    // negative Alpha the end is also capped at 90 + Alpha. Example: Alpha = −10
                    // limits the end to 80.
                    double ws = values.OmegaStart;
                    // 擁壁背面勾配が負の場合
                    double we = result.EachRow[i].Alpha < 0 ? 90 + result.EachRow[i].Alpha : 90;
                    we = System.Math.Min(values.OmegaEnd, we);

                    // かご積上げ高さ
                    double kago_totalHeight = 0;
                    // kago_totalHeight is the wall height above row i's base. Example: N = 4, H =
                    // 0.5 and i = 1 give 1.5.
                    switch (values.KagoMethod)
                    {
                        case KagoMethodType.Quadrangle:
                            kago_totalHeight = values.H1;
                            break;
                        case KagoMethodType.Manual:
                            if (values.RetainingWall == RetainingWallType.Free)
                            {
                                Vector topPoint = values.BackBorderLine.Last();
                                // Free wall height is measured up to the last point of the back
                                // border line rather than from N·H.
                                kago_totalHeight = topPoint.Y - values.H * i;
                            }
                            else
                            {
                                kago_totalHeight = values.H * (values.N - i);
                            }
                            break;
                    }

                    // 水位のかごからの深さ
                    double waterDepth = System.Math.Max(waterBorderY - values.H * i, 0);

                    // totalDoatsu gathers every trial for the row together with one action point,
                    // XArm and YArm, shared by all trials.
                    TotalKusabiDoatsu totalDoatsu = new TotalKusabiDoatsu();
                    totalDoatsu.list = new List<KusabiDoatsu>();
                    totalDoatsu.Alpha = result.EachRow[i].Alpha;

                    // 土圧計算に使用する点群を臨時作成
                    Vector a = result.EachRow[i].TopRetainingWallBackPoints +
                        new Vector(values.Bt, 0);
                    // a is the crest of the flat top (width Bt beyond the back face). b is the top
                    // of the back slope, H0 high with gradient N2.
                    Vector b = new Vector(a.X + values.H0 * values.N2, a.Y + values.H0);

                    // 単体のかご算出の場合
                    if (values.KagoMethod == KagoMethodType.Quadrangle)
                    {
                        // For Quadrangle the action point is fixed by the trapezoid, a third of H1
                        // up the back face.
                        if (values.RetainingWall == RetainingWallType.Leaning)
                        {
                            // The thrust acts at one third of the wall height.
                            totalDoatsu.YArm = MathUtils.RoundOff(values.H1 / 3, 3);
                            // The leaning back face sets back by N1, so its x at H1/3 is B2 +
                            // H1/3·N1. Example: B2 = 2, H1 = 3 and N1 = 0.5 give 2.5.
                            totalDoatsu.XArm = MathUtils.RoundOff(values.B2 + values.H1 / 3 * values.N1, 3);
                        }
                        else if (values.RetainingWall == RetainingWallType.Gravity)
                        {
                            totalDoatsu.YArm = MathUtils.RoundOff(values.H1 / 3, 3);
                            // The gravity back face leans inward, so the run is subtracted.
                            // Example: B2 = 3, H1 = 3 and N1 = 0.5 give 2.5.
                            totalDoatsu.XArm = MathUtils.RoundOff(values.B2 - values.H1 / 3 * values.N1, 3);

                        }
                    }
                    else if (values.KagoMethod == KagoMethodType.Manual)
                    {
                        // Example: kago_totalHeight = 1.5 gives YArm = 0.5.
                        totalDoatsu.YArm = MathUtils.RoundOff(kago_totalHeight / 3, 3);
                        // The X arm is where the back face sits at that third-height level.
                        totalDoatsu.XArm = MathUtils.RoundOff(GeoUtils.GetIntersection(
                            result.EachRow[i].TopRetainingWallBackPoints,
                            result.EachRow[i].BottomRetainingWallBackPoints,
                            new Vector(0, totalDoatsu.YArm),
                            new Vector(1, totalDoatsu.YArm)).X, 3);
                    }

                    // Number of trial angles, at least one. Example: start 30, end 60 and pitch 1
                    // give 31 trials.
                    int loopCount = (int)(System.Math.Floor((we - ws) / values.KusabiPitch) + 1);
                    loopCount = System.Math.Max(loopCount, 1);

                    for (int j = 0; j < loopCount; ++j)
                    {
                        KusabiDoatsu doatsu = new KusabiDoatsu();
                        // Angles step up from ws by KusabiPitch. The last trial can stop short of
                        // we when the range is not a whole number of pitches. For example, 30 to
                        // 60.5 with pitch 1 ends at 60.
                        double wa = ws + j * values.KusabiPitch;
                        double Omegarad = MathUtils.ToRadians(wa);

                        // かご下の第2壁～斜めクサビまでの面積
                        Polygon inWaterPolygon = new Polygon();
                        // onWaterPolygon and inWaterPolygon receive the parts of the wedge above
                        // and below waterDepth.
                        Polygon onWaterPolygon = new Polygon();

                        Polygon temp = new Polygon();                        // divide_y で分割する前の多角形

                        // 水没部側作成
                        temp.Add(result.EachRow[i].BottomRetainingWallBackPoints);

                        // 最上部の判定
                        temp.Add(result.EachRow[i].TopRetainingWallBackPoints);

                        // 斜めクサビの判定を行う
                        if (result.EachRow[i].BottomRetainingWallBackPoints.X + kago_totalHeight / System.Math.Tan(Omegarad)
                            <= result.EachRow[i].TopRetainingWallBackPoints.X + values.Bt)     // 斜めクサビがかご天端で停止する時
                        {
                            // The slip line from the heel reaches height kago_totalHeight before
                            // the crest of the flat top. The wedge is the triangle formed by the
                            // heel, the top of the back face and the hit point.
                            temp.Add(new Vector(
                                result.EachRow[i].BottomRetainingWallBackPoints.X + kago_totalHeight / System.Math.Tan(Omegarad),
                                kago_totalHeight));

                            divide_y(temp, waterDepth, onWaterPolygon, inWaterPolygon);
                        }
                        else if (result.EachRow[i].BottomRetainingWallBackPoints.X + (kago_totalHeight + values.H0) / System.Math.Tan(Omegarad)
                            >= b.X)     // 斜めクサビが法肩を越える時
                        {
                            // The slip line passes beyond the top of the slope. The wedge follows
                            // the flat top to a, the slope to b, then runs level to the slip line
                            // at height kago_totalHeight + H0.
                            temp.Add((Vector)a.DeepCopy());
                            temp.Add((Vector)b.DeepCopy());
                            Vector nextPoint = new Vector(
                                result.EachRow[i].BottomRetainingWallBackPoints.X + (kago_totalHeight + values.H0) / System.Math.Tan(Omegarad),
                                kago_totalHeight + values.H0);
                            temp.Add((Vector)nextPoint.DeepCopy());

                            divide_y(temp, waterDepth, onWaterPolygon, inWaterPolygon);

                            // 上載荷重
                            double rightEnd1 = b.X + values.L1;
                            // The surcharge strip begins L1 beyond the slope top b. It ends L2
                            // beyond b when ConsidersL2 is set, and otherwise has no far end.
                            double rightEnd2 = values.ConsidersL2 ? b.X + values.L2 : double.MaxValue;

                            // Bq is the loaded width inside the wedge. Example: b.X = 3, L1 = 1,
                            // L2 = 4 and nextPoint.X = 5.5 give Bq = 1.5. nextPoint.X = 8 caps it
                            // at 7 − 4 = 3.
                            if (nextPoint.X > rightEnd1)
                            {
                                if (nextPoint.X >= rightEnd2)
                                {
                                    doatsu.Bq = MathUtils.RoundOff(rightEnd2 - rightEnd1, 3);
                                }
                                else
                                {
                                    doatsu.Bq = MathUtils.RoundOff(nextPoint.X - rightEnd1, 3);
                                }
                            }
                        }
                        else   // 斜めクサビが法面で停止する時
                        {
                            // The wedge is formed by the heel, the top of the back face, the crest
                            // a and the point where the slip line meets the slope face.
                            temp.Add((Vector)a.DeepCopy());

                            Vector bottomPoint = (Vector)result.EachRow[i].BottomRetainingWallBackPoints.DeepCopy();
                            // p1 is one unit along the slip direction from the heel. Only sin is
                            // used for y because every heel point lies on y = 0 in its row's
                            // frame.
                            Vector p1 = new Vector(bottomPoint.X + System.Math.Cos(Omegarad), System.Math.Sin(Omegarad));
                            // Otherwise the trial line meets the slope face, and the wedge ends at
                            // that point.
                            temp.Add(GeoUtils.GetIntersection(a, b, bottomPoint, p1));

                            divide_y(temp, waterDepth, onWaterPolygon, inWaterPolygon);
                        }
                        roundOff(onWaterPolygon);
                        roundOff(inWaterPolygon);

                        // Example: an in-water area of 1.0 with GammaSW = 10, a dry area of 2.0
                        // with GammaS = 19 and Bq = 0 give W = 48.
                        double inWaterArea = MathUtils.RoundOff(inWaterPolygon.GetArea(), 3);
                        double onWaterArea = MathUtils.RoundOff(onWaterPolygon.GetArea(), 3);
                        // Submerged soil uses GammaSW. Soil above water uses GammaS. The surcharge
                        // adds Q per unit width.
                        doatsu.W = MathUtils.RoundOff(
                            (inWaterArea * values.GammaSW) +
                            (onWaterArea * values.GammaS) +
                            (doatsu.Bq * values.Q), 3);
                        // The polygons themselves are kept with each trial along with its forces.
                        doatsu.InWaterPolygon = inWaterPolygon;
                        doatsu.OnWaterPolygon = onWaterPolygon;

                        // Example: W = 100, ω = 55, φ = 30, α = 0 and δ = 20 give sin 25° / cos 5°
                        // × 100 ≈ 42.424.
                        doatsu.Omega = MathUtils.RoundOff(wa, 3);
                        // A user-specified back-face angle overrides the computed Alpha.
                        double currentAlpha = values.SpecifyAlpha ? values.AlphaSpecified : result.EachRow[i].Alpha;
                        // Trial-wedge thrust: W·sin(ω − φ) / cos(ω − φ − α − δ).
                        doatsu.P = MathUtils.RoundOff(
                            doatsu.W * System.Math.Sin(Omegarad - MathUtils.ToRadians(values.Phi)) / System.Math.Cos(Omegarad - MathUtils.ToRadians(values.Phi + currentAlpha + values.Delta)), 3);

                        // The thrust acts at δ + α from the horizontal. Ph drives sliding and
                        // overturning, and Pv adds to vertical load.
                        doatsu.Ph = MathUtils.RoundOff(doatsu.P * System.Math.Cos(MathUtils.ToRadians(values.Delta + currentAlpha)), 3);
                        // With δ + α = 20 and P = 42.424, Ph ≈ 39.87 and Pv ≈ 14.51.
                        doatsu.Pv = MathUtils.RoundOff(doatsu.P * System.Math.Sin(MathUtils.ToRadians(values.Delta + currentAlpha)), 3);

                        totalDoatsu.list.Add(doatsu);
                    }

                    // A deep copy is stored, so each row keeps its own trial list.
                    result.EachRow[i].Doatsu = (TotalKusabiDoatsu)totalDoatsu.DeepCopy();
                }
            }
            else
            {
                // ブロック積と自然地山の境界角
                double refAlpha = MathUtils.ToDegrees(System.Math.Atan2(1, values.N3));

                // refAlpha is the boundary line's angle from horizontal, atan(1/N3). Example: N3 =
                // 0.5 gives about 63.435°.
                for(int row= 0; row < values.N; ++row)
                {
                    // 段毎の擁壁背面勾配
                    double rowAlpha = MathUtils.ToDegrees((result.EachRow[row].TopRetainingWallBackPoints -
                        result.EachRow[row].BottomRetainingWallBackPoints).Angle - System.Math.PI / 2);

                    // 試行すべり角の範囲
                    double start = values.OmegaStart;
                    // The range end uses the steeper of the stored Alpha and this row's own
                    // back-face angle.
                    double end = System.Math.Min(result.EachRow[row].Alpha, rowAlpha) < 0 ? 90 + System.Math.Min(result.EachRow[row].Alpha, rowAlpha) : 90;
                    end = System.Math.Min(values.OmegaEnd, end);

                    // 土圧作用線イテレーションの算出
                    start = System.Math.Min(start, end);
                    // start is clamped to end first, so an empty range still gives one trial at
                    // end.
                    int loopCount = (int)(System.Math.Floor((end - start) / values.KusabiPitch) + 1);
                    loopCount = System.Math.Max(loopCount, 1);

                    TotalKusabiDoatsu totalDoatsu= new TotalKusabiDoatsu();
                    totalDoatsu.list = new List<KusabiDoatsu>();
                    totalDoatsu.Alpha = result.EachRow[row].Alpha;
                    // かご積上げ高さ
                    double kago_totalHeight = 0;
                    // The row height is found the same way as in the simple method.
                    switch (values.KagoMethod)
                    {
                        case KagoMethodType.Quadrangle:
                            kago_totalHeight = values.H1;
                            break;
                        case KagoMethodType.Manual:
                            if (values.RetainingWall == RetainingWallType.Free)
                            {
                                Vector topPoint = values.BackBorderLine.Last();
                                kago_totalHeight = topPoint.Y - values.H * row;
                            }
                            else
                            {
                                kago_totalHeight = values.H * (values.N - row);
                            }
                            break;
                    }

                    // 水位のかごからの深さ
                    double waterDepth = System.Math.Max(waterBorderY - values.H * row, 0);
                    if (values.KagoMethod == KagoMethodType.Quadrangle)
                    {
                        switch (values.RetainingWall)
                        {
                            case RetainingWallType.Leaning:
                                totalDoatsu.YArm = MathUtils.RoundOff(values.H1 / 3, 3);
                                totalDoatsu.XArm = MathUtils.RoundOff(values.B2 + values.H1 / 3 * values.N1, 3);
                                break;
                            case RetainingWallType.Gravity:
                                totalDoatsu.YArm = MathUtils.RoundOff(values.H1 / 3, 3);
                                totalDoatsu.XArm = MathUtils.RoundOff(values.B2 - values.H1 / 3 * values.N1, 3);
                                break;
                        }
                    }
                    else if (values.KagoMethod == KagoMethodType.Manual)
                    {
                        totalDoatsu.YArm = MathUtils.RoundOff(kago_totalHeight / 3, 3);
                        totalDoatsu.XArm = MathUtils.RoundOff(GeoUtils.GetIntersection(
                            result.EachRow[row].TopRetainingWallBackPoints,
                            result.EachRow[row].BottomRetainingWallBackPoints,
                            new Vector(0, totalDoatsu.YArm),
                            new Vector(1, totalDoatsu.YArm)).X, 3);
                    }

                    // 段の底面高さでの擁壁背面線の位置を求める
                    Vector intersection = new Vector();
                    // Finds where the back border line crosses the base level of this row. The
                    // last non-horizontal segment below that level wins.
                    for (int n = 0; n < values.BackBorderLine.Count() - 1; ++n)
                    {
                        // A horizontal segment cannot cross the horizontal base line at a single
                        // point, so it is skipped.
                        if (values.BackBorderLine[n].Y != values.BackBorderLine[n + 1].Y)
                        {
                            if (row * values.H >= values.BackBorderLine[n].Y)
                            {
                                // intersection stays a default Vector when no segment starts at or
                                // below the row base. Only the Free branch below reads it.
                                intersection = GeoUtils.GetIntersection(
                                    new Vector(0, row * values.H),
                                    new Vector(1, row * values.H),
                                    values.BackBorderLine[n],
                                    values.BackBorderLine[n + 1]);
                            }
                        }
                    }

                    // rowBackBorder is the top of the back face. rowBackMagnify_a is the crest of
                    // the flat top, Bt behind it. _b is the same point as the start of the slope,
                    // _c is the slope top H0 higher at gradient N2, and _d is one unit further
                    // along the level ground beyond c.
                    Vector rowBackBorder = (Vector)result.EachRow[row].TopRetainingWallBackPoints.DeepCopy();
                    Vector rowBackMagnify_a = new Vector(result.EachRow[row].TopRetainingWallBackPoints.X + values.Bt, result.EachRow[row].TopRetainingWallBackPoints.Y);
                    Vector rowBackMagnify_b = (Vector)rowBackMagnify_a.DeepCopy();
                    Vector rowBackMagnify_c = new Vector(rowBackMagnify_b.X + values.H0 * values.N2, rowBackMagnify_b.Y + values.H0);
                    Vector rowBackMagnify_d = (Vector)rowBackMagnify_c.DeepCopy() + new Vector(1, 0);

                    Vector kago_bottom_a = new Vector();
                    Vector kago_bottom_b = new Vector();
                    // kago_bottom_a and kago_bottom_b define the ground boundary line in the row's
                    // local frame.
                    if (values.KagoMethod == KagoMethodType.Quadrangle)
                    {
                        // Ground boundary line from (B2 + Bc, 0) rising with gradient N3.
                        kago_bottom_a = new Vector(values.B2 + values.Bc, 0);   // 台形は増大しない
                        // The boundary ends at the top of the slope, H1 + H0 above the base.
                        kago_bottom_b = new Vector(kago_bottom_a.X + ((values.H1 + values.H0) * values.N3), values.H1 + values.H0);
                    }
                    else if (values.KagoMethod == KagoMethodType.Manual)
                    {
                        if (values.RetainingWall == RetainingWallType.Free)  // 自由式は前進しない
                        {
                            // For Free walls the boundary is re-based to this row's local frame
                            // using the crossing found above.
                            kago_bottom_a = new Vector(result.EachRow[row].BottomRetainingWallBackPoints.X + values.Bc - intersection.X + row * values.H * values.N3, 0);
                        }
                        else if (values.RetainingWall == RetainingWallType.Leaning)
                        {
                            // The row's forward shift row·H·N1 is removed and the boundary's run
                            // row·H·N3 up to the row base is added. This moves the boundary into
                            // the row's local frame.
                            kago_bottom_a = new Vector((values.N1 * values.H) + (values.RowN[0] * values.B) + values.Bc - row * values.H * values.N1 + row * values.H * values.N3, 0);
                        }
                        else if (values.RetainingWall == RetainingWallType.Gravity)
                        {
                            kago_bottom_a = new Vector((values.RowN[0] * values.B) + values.Bc - row * values.H * values.N1 + row * values.H * values.N3, 0);
                        }
                        // The boundary is cut off at the height of the slope top,
                        // rowBackMagnify_c.Y.
                        kago_bottom_b = new Vector(kago_bottom_a.X + (values.N3 * rowBackMagnify_c.Y), rowBackMagnify_c.Y);
                    }

                    // diff is how far the boundary starts behind this row's heel, rounded to three
                    // decimals.
                    double diff = MathUtils.RoundOff(kago_bottom_a.X - result.EachRow[row].BottomRetainingWallBackPoints.X, 3);

                    // When the ground boundary passes at or in front of the heel, no slip angle
                    // flatter than the boundary can develop. The range start is raised to
                    // refAlpha.
                    if (LTE(diff, 0))
                    {
                        // Example: OmegaStart = 30 and N3 = 0.5 raise the start to about 63.435°.
                        start = System.Math.Max(start, refAlpha);

                        // The trial count is recomputed for the raised start and is again at least
                        // one.
                        loopCount = (int)(System.Math.Floor((end - start) / values.KusabiPitch) + 1);
                        loopCount = System.Math.Max(loopCount, 1);
                    }


                    Vector currentAlpha_Top = new Vector();
                    Vector currentAlpha_Bottom = new Vector();
                    // 土圧作用線毎の土留面積計算
                    for (int j = 0; j < loopCount; ++j)
                    {
                        KusabiDoatsu kusabiD = new KusabiDoatsu();
                        double wa = start + j * values.KusabiPitch;
                        double Omegarad = MathUtils.ToRadians(wa);

                        Polygon inWaterPolygon = new Polygon();
                        Polygon onWaterPolygon = new Polygon();

                        currentAlpha_Bottom = (Vector)result.EachRow[row].BottomRetainingWallBackPoints.DeepCopy();
                        // currentAlpha_Top is one unit along the trial slip line from the heel, at
                        // angle ω from horizontal.
                        currentAlpha_Top = new Vector(currentAlpha_Bottom.X + System.Math.Cos(Omegarad), System.Math.Sin(Omegarad));

                        // 各線の交点を求める
                        Vector intersection_a = GeoUtils.GetIntersection(currentAlpha_Bottom, currentAlpha_Top, rowBackBorder, rowBackMagnify_a + new Vector(1, 0));
                        // Each hit point is rounded to three decimals before the tolerant range
                        // checks below.
                        intersection_a = new Vector(MathUtils.RoundOff(intersection_a.X,3), MathUtils.RoundOff(intersection_a.Y, 3));

                        // intersection_b is the hit on the slope face from b to c.
                        Vector intersection_b = GeoUtils.GetIntersection(currentAlpha_Bottom, currentAlpha_Top, rowBackMagnify_b, rowBackMagnify_c);
                        intersection_b = new Vector(MathUtils.RoundOff(intersection_b.X, 3), MathUtils.RoundOff(intersection_b.Y, 3));

                        // intersection_c is the hit on the level ground beyond the slope top.
                        Vector intersection_c = GeoUtils.GetIntersection(currentAlpha_Bottom, currentAlpha_Top, rowBackMagnify_c, rowBackMagnify_d);
                        intersection_c = new Vector(MathUtils.RoundOff(intersection_c.X, 3), MathUtils.RoundOff(intersection_c.Y, 3));

                        // intersection_d is the hit on the ground boundary line.
                        Vector intersection_d = GeoUtils.GetIntersection(currentAlpha_Bottom, currentAlpha_Top, kago_bottom_a, kago_bottom_b);
                        intersection_d = new Vector(MathUtils.RoundOff(intersection_d.X, 3), MathUtils.RoundOff(intersection_d.Y, 3));

                        // Distances from the heel to where the trial line hits each surface: flat
                        // top, slope face, beyond the slope top, or ground boundary. The nearest
                        // hit decides the wedge shape.
                        double?[] lengths = new double?[4];
                        // If the slip line meets the flat-top line at or before the top of the
                        // back face, the length is measured to rowBackBorder itself.
                        if (LTE(intersection_a.X, rowBackBorder.X) &&
                            LTE(rowBackBorder.Y, intersection_a.Y) &&
                            LTE(intersection_a.Y, rowBackMagnify_a.Y) &&
                            !intersection_a.IsEmpty)
                        {
                            // 擁壁背面より手前で天端に現在の角度の線が届く時
                            lengths[0] = MathUtils.RoundOff(System.Math.Sqrt((rowBackBorder.X - currentAlpha_Bottom.X) * (rowBackBorder.X - currentAlpha_Bottom.X) + (rowBackBorder.Y - currentAlpha_Bottom.Y) * (rowBackBorder.Y - currentAlpha_Bottom.Y)), 3);
                        }
                        // When the hit lies on the flat top between the back face and the crest,
                        // the length is the distance to the hit. This overwrites the value set
                        // just above.
                        if (LTE(rowBackBorder.X, intersection_a.X) &&
                            LTE(intersection_a.X, rowBackMagnify_a.X) &&
                            LTE(rowBackBorder.Y, intersection_a.Y) &&
                            LTE(intersection_a.Y, rowBackMagnify_a.Y) &&
                            !intersection_a.IsEmpty)
                        {
                            // 天端の平坦部に現在の角度の線が届く時
                            lengths[0] = MathUtils.RoundOff(System.Math.Sqrt((intersection_a.X - currentAlpha_Bottom.X) * (intersection_a.X - currentAlpha_Bottom.X) + (intersection_a.Y - currentAlpha_Bottom.Y) * (intersection_a.Y - currentAlpha_Bottom.Y)), 3);
                        }

                        // H0 > 0 is required, so a slope of zero height never selects index 1.
                        if (LTE(rowBackMagnify_b.X, intersection_b.X) &&
                            LTE(intersection_b.X, rowBackMagnify_c.X) &&
                            LTE(rowBackMagnify_b.Y, intersection_b.Y) &&
                            LTE(intersection_b.Y, rowBackMagnify_c.Y) &&
                            values.H0 > 0 && !intersection_b.IsEmpty)
                        {
                            // 法面に現在の線が引ける時
                            lengths[1] = MathUtils.RoundOff(System.Math.Sqrt((intersection_b.X - currentAlpha_Bottom.X) * (intersection_b.X - currentAlpha_Bottom.X) + (intersection_b.Y - currentAlpha_Bottom.Y) * (intersection_b.Y - currentAlpha_Bottom.Y)), 3);
                        }

                        // Only the near end is checked, because the level ground beyond c has no
                        // far end.
                        if (LTE(rowBackMagnify_c.X, intersection_c.X) && !intersection_c.IsEmpty)
                        {
                            // 法肩を超えて現在の線が引ける時
                            lengths[2] = MathUtils.RoundOff(System.Math.Sqrt((intersection_c.X - currentAlpha_Bottom.X) * (intersection_c.X - currentAlpha_Bottom.X) + (intersection_c.Y - currentAlpha_Bottom.Y) * (intersection_c.Y - currentAlpha_Bottom.Y)), 3);
                        }

                        if (LTE(kago_bottom_a.X, intersection_d.X) &&
                            LTE(intersection_d.X, kago_bottom_b.X) &&
                            LTE(kago_bottom_a.Y, intersection_d.Y) &&
                            LTE(intersection_d.Y, kago_bottom_b.Y) &&
                            !intersection_d.IsEmpty)
                        {
                            // 地山境界線に現在の線が引ける時
                            lengths[3] = MathUtils.RoundOff(System.Math.Sqrt((intersection_d.X - currentAlpha_Bottom.X) * (intersection_d.X - currentAlpha_Bottom.X) + (intersection_d.Y - currentAlpha_Bottom.Y) * (intersection_d.Y - currentAlpha_Bottom.Y)), 3);

                            // A trial line at or steeper than the boundary does not reach it from
                            // below, so that hit is discarded.
                            if (GTE(wa, MathUtils.ToDegrees(System.Math.Atan2(1, values.N3))))
                            {
                                lengths[3] = null;
                            }
                        }

                        // At least one length must be set, because casting a null Min throws.
                        double minLength = (double)lengths.Min();
                        // index is the first surface with the shortest length, so a tie goes to
                        // the lower index.
                        int index = -1;
                        for (int k = 0; k < lengths.Count(); ++k)
                        {
                            if (lengths[k] == minLength)
                            {
                                index = k;
                                break;
                            }
                        }

                        // backBorder starts with the heel and the top of the back face. The chosen
                        // surface adds the rest of the wedge outline.
                        Polygon backBorder = new Polygon();
                        backBorder.Add(result.EachRow[row].BottomRetainingWallBackPoints);    // 最下点
                        backBorder.Add(result.EachRow[row].TopRetainingWallBackPoints);       // 最上点

                        switch (index)
                        {
                            case 0:
                                // Index 0: the wedge closes at the slip line's point at height
                                // kago_totalHeight, a triangle like the first case of the simple
                                // method.
                                backBorder.Add(new Vector(
                                    result.EachRow[row].BottomRetainingWallBackPoints.X + kago_totalHeight / System.Math.Tan(Omegarad),
                                    kago_totalHeight));

                                divide_y(backBorder, waterDepth, onWaterPolygon, inWaterPolygon);
                                roundOff(onWaterPolygon);
                                roundOff(inWaterPolygon);

                                // The copies in the …2 fields hold the wedge used for W. Only case
                                // 3 makes them differ from the whole wedge.
                                kusabiD.OnWaterPolygon2 = (Polygon)onWaterPolygon.DeepCopy();
                                kusabiD.InWaterPolygon2 = (Polygon)inWaterPolygon.DeepCopy();
                                kusabiD.W = MathUtils.RoundOff(
                                    (MathUtils.RoundOff(inWaterPolygon.GetArea(), 3) * values.GammaSW) +
                                    (MathUtils.RoundOff(onWaterPolygon.GetArea(), 3) * values.GammaS) +
                                    (kusabiD.Bq * values.Q), 3);
                                break;
                            case 1:
                                // Index 1: the wedge follows the flat top to b and ends where the
                                // slip line meets the slope face.
                                backBorder.Add((Vector)rowBackMagnify_b.DeepCopy());
                                backBorder.Add(GeoUtils.GetIntersection(rowBackMagnify_b, rowBackMagnify_c, currentAlpha_Bottom, currentAlpha_Top));

                                divide_y(backBorder, waterDepth, onWaterPolygon, inWaterPolygon);
                                roundOff(onWaterPolygon);
                                roundOff(inWaterPolygon);
                                kusabiD.OnWaterPolygon2 = (Polygon)onWaterPolygon.DeepCopy();
                                kusabiD.InWaterPolygon2 = (Polygon)inWaterPolygon.DeepCopy();
                                kusabiD.W = MathUtils.RoundOff(
                                    (MathUtils.RoundOff(inWaterPolygon.GetArea(), 3) * values.GammaSW) +
                                    (MathUtils.RoundOff(onWaterPolygon.GetArea(), 3) * values.GammaS) +
                                    (kusabiD.Bq * values.Q), 3);
                                break;
                            case 2:
                                // Index 2: the wedge follows the flat top and the slope to c, then
                                // runs level to the slip line at height kago_totalHeight + H0.
                                backBorder.Add((Vector)rowBackMagnify_b.DeepCopy());
                                backBorder.Add((Vector)rowBackMagnify_c.DeepCopy());
                                Vector nextPoint = new Vector(
                                    result.EachRow[row].BottomRetainingWallBackPoints.X + (kago_totalHeight + values.H0) / System.Math.Tan(Omegarad),
                                    kago_totalHeight + values.H0);
                                backBorder.Add((Vector)nextPoint.DeepCopy());

                                divide_y(backBorder, waterDepth, onWaterPolygon, inWaterPolygon);

                                // 上載荷重
                                double rightEnd1_2 = rowBackMagnify_c.X + values.L1;
                                double rightEnd2_2 = values.ConsidersL2 ? rowBackMagnify_c.X + values.L2 : double.MaxValue;
                                // The surcharge width follows the same strip rule as the simple
                                // method, here with tolerant comparisons.
                                if (!LTE(nextPoint.X, rightEnd1_2))
                                {
                                    if (LTE(rightEnd2_2, nextPoint.X))
                                    {
                                        kusabiD.Bq = MathUtils.RoundOff(rightEnd2_2 - rightEnd1_2, 3);
                                    }
                                    else
                                    {
                                        kusabiD.Bq = MathUtils.RoundOff(nextPoint.X - rightEnd1_2, 3);
                                    }
                                }

                                roundOff(onWaterPolygon);
                                roundOff(inWaterPolygon);
                                kusabiD.OnWaterPolygon2 = (Polygon)onWaterPolygon.DeepCopy();
                                kusabiD.InWaterPolygon2 = (Polygon)inWaterPolygon.DeepCopy();
                                kusabiD.W = MathUtils.RoundOff(
                                    (MathUtils.RoundOff(inWaterPolygon.GetArea(), 3) * values.GammaSW) +
                                    (MathUtils.RoundOff(onWaterPolygon.GetArea(), 3) * values.GammaS) +
                                    (kusabiD.Bq * values.Q), 3);
                                break;
                            // The wedge reaches the ground boundary. The soil is split at the
                            // boundary into a large wedge (W) and a small wedge of boundary soil
                            // (W2), whose force X is transferred through the boundary.
                            case 3:
                                // Index 3: the boundary line is crossed with the flat top, the
                                // slope face and the level ground. The first of these whose hit
                                // lies on its segment decides which outline points come before
                                // intersection_d.
                                Vector topIntersection = GeoUtils.GetIntersection(kago_bottom_a, kago_bottom_b, rowBackBorder, rowBackMagnify_a);
                                Vector middleIntersection = GeoUtils.GetIntersection(kago_bottom_a, kago_bottom_b, rowBackMagnify_b, rowBackMagnify_c);
                                Vector bottomIntersection = GeoUtils.GetIntersection(kago_bottom_a, kago_bottom_b, rowBackMagnify_c, rowBackMagnify_d);

                                if (LTE(rowBackBorder.X, topIntersection.X) &&
                                    LTE(topIntersection.X, rowBackMagnify_a.X) &&
                                    !topIntersection.IsEmpty)
                                {
                                    backBorder.Add(GeoUtils.GetIntersection(rowBackBorder, rowBackMagnify_a, kago_bottom_a, kago_bottom_b));
                                    backBorder.Add((Vector)intersection_d.DeepCopy());
                                }
                                else if (LTE(rowBackMagnify_b.X, middleIntersection.X) &&
                                    LTE(middleIntersection.X, rowBackMagnify_c.X) &&
                                    LTE(rowBackMagnify_b.Y, middleIntersection.Y) &&
                                    LTE(middleIntersection.Y, rowBackMagnify_c.Y) &&
                                    !middleIntersection.IsEmpty)
                                {
                                    // The boundary crosses the slope face, so the outline follows
                                    // the flat top to b, then the slope up to that crossing.
                                    backBorder.Add((Vector)rowBackMagnify_b.DeepCopy());
                                    backBorder.Add((Vector)middleIntersection.DeepCopy());
                                    backBorder.Add((Vector)intersection_d.DeepCopy());
                                }
                                else if (LTE(rowBackMagnify_c.X, bottomIntersection.X) &&
                                    !bottomIntersection.IsEmpty)
                                {
                                    // The boundary crosses the level ground beyond the slope. The
                                    // outline includes the full slope, and surcharge widths are
                                    // computed for both wedges.
                                    backBorder.Add((Vector)rowBackMagnify_b.DeepCopy());
                                    backBorder.Add((Vector)rowBackMagnify_c.DeepCopy());
                                    backBorder.Add((Vector)bottomIntersection.DeepCopy());
                                    backBorder.Add((Vector)intersection_d.DeepCopy());

                                    double rightEnd1_3 = rowBackMagnify_c.X + values.L1;
                                    double rightEnd2_3 = values.ConsidersL2 ? rowBackMagnify_c.X + values.L2 : double.MaxValue;
                                    // Bq is the loaded width from rightEnd1_3 up to
                                    // intersection_d, limited by rightEnd2_3.
                                    if (!LTE(intersection_d.X, rightEnd1_3))
                                    {
                                        if (LTE(rightEnd2_3, intersection_d.X))
                                        {
                                            kusabiD.Bq = MathUtils.RoundOff(rightEnd2_3 - rightEnd1_3, 3);
                                        }
                                        else
                                        {
                                            kusabiD.Bq = MathUtils.RoundOff(intersection_d.X - rightEnd1_3, 3);
                                        }
                                    }
                                    // Bq2 is the surcharge width over the small wedge, between the
                                    // boundary hit and the slope-side hit, limited to the loaded
                                    // strip.
                                    if (!LTE(bottomIntersection.X, rightEnd1_3) && !LTE(rightEnd2_3, intersection_d.X))
                                    {
                                        // Example: bottomIntersection.X = 6, intersection_d.X = 4,
                                        // rightEnd1_3 = 4.5 and rightEnd2_3 = 8 give Bq2 = 6 − 4.5
                                        // = 1.5.
                                        kusabiD.Bq2 = MathUtils.RoundOff(System.Math.Min(bottomIntersection.X, rightEnd2_3)
                                            - System.Math.Max(intersection_d.X, rightEnd1_3), 3);
                                    }
                                }

                                // The …3 polygons hold the large and small wedges. The …4 polygons
                                // and temp2/temp3 hold their dry and submerged parts, and the …All
                                // polygons hold the whole wedge split at the water line.
                                Polygon onWaterPolygon3 = new Polygon();
                                Polygon inWaterPolygon3 = new Polygon();
                                Polygon onWaterPolygonAll = new Polygon();
                                Polygon inWaterPolygonAll = new Polygon();
                                Polygon onWaterPolygon4 = new Polygon();
                                Polygon inWaterPolygon4 = new Polygon();
                                Polygon temp2 = new Polygon();
                                Polygon temp3 = new Polygon();

                                // クサビ全体の水面上下
                                roundOff(backBorder);
                                divide_y(backBorder, waterDepth, onWaterPolygonAll, inWaterPolygonAll);
                                roundOff(onWaterPolygonAll);
                                roundOff(inWaterPolygonAll);
                                // When the heel lies on the boundary there is no small wedge. Its
                                // surcharge is folded into Bq.
                                if (EQ(currentAlpha_Bottom.X, kago_bottom_a.X) && EQ(currentAlpha_Bottom.Y, kago_bottom_a.Y))
                                {
                                    // 自由式の下段時はブロックが無いため小クサビ計算が行われない
                                    divide_x(backBorder, double.MaxValue, onWaterPolygon3, inWaterPolygon3);
                                    // 小クサビが無いがBq2扱いで納める
                                    kusabiD.Bq = MathUtils.RoundOff(kusabiD.Bq + kusabiD.Bq2, 3);
                                    // Bq2 is cleared after being added to Bq, so W2 carries no
                                    // surcharge.
                                    kusabiD.Bq2 = 0;
                                }
                                else
                                {
                                    // The first output of divide_x becomes the large wedge and the
                                    // second the small wedge, as the splits below show.
                                    divide_x(backBorder, intersection_d.X, onWaterPolygon3, inWaterPolygon3);
                                }
                                roundOff(onWaterPolygon3);
                                roundOff(inWaterPolygon3);
                                // 大クサビを水面上下に分割
                                divide_y(onWaterPolygon3, waterDepth, onWaterPolygon4, inWaterPolygon4);
                                roundOff(onWaterPolygon4);
                                roundOff(inWaterPolygon4);
                                // 小クサビを水面上下に分割
                                divide_y(inWaterPolygon3, waterDepth, temp2, temp3);
                                roundOff(temp2);
                                roundOff(temp3);
                                // A small wedge without area keeps its point count but collapses
                                // onto its first vertex.
                                if (LTE(temp3.GetArea(), 0))
                                {
                                    // 面積が無い場合は全頂点を始点に揃える
                                    for (int i5 = 1; i5 < temp3.Count(); ++i5)
                                    {
                                        temp3[i5] = temp3.First();
                                    }
                                }
                                // OnWaterPolygon and InWaterPolygon keep the whole wedge. The …2
                                // fields keep the large wedge and the …3 fields the small one.
                                onWaterPolygon = (Polygon)onWaterPolygonAll.DeepCopy();
                                inWaterPolygon = (Polygon)inWaterPolygonAll.DeepCopy();

                                kusabiD.OnWaterPolygon2 = (Polygon)onWaterPolygon4.DeepCopy();
                                kusabiD.InWaterPolygon2 = (Polygon)inWaterPolygon4.DeepCopy();
                                kusabiD.OnWaterPolygon3 = (Polygon)temp2.DeepCopy();
                                kusabiD.InWaterPolygon3 = (Polygon)temp3.DeepCopy();
                                // W uses only the large wedge with surcharge Bq. W2 uses the small
                                // wedge with Bq2.
                                kusabiD.W = MathUtils.RoundOff(
                                    (MathUtils.RoundOff(inWaterPolygon4.GetArea(), 3) * values.GammaSW) +
                                    (MathUtils.RoundOff(onWaterPolygon4.GetArea(), 3) * values.GammaS) +
                                    (kusabiD.Bq * values.Q), 3);
                                kusabiD.W2 = MathUtils.RoundOff(
                                    (MathUtils.RoundOff(temp3.GetArea(), 3) * values.GammaSW) +
                                    (MathUtils.RoundOff(temp2.GetArea(), 3) * values.GammaS) +
                                    (kusabiD.Bq2 * values.Q), 3);
                                break;
                        }

                        // 水面上のクサビが法面の範囲に掛かる場合は壁面摩擦角を考慮する
                        double minX_changed = double.MaxValue;
                        double maxX_changed = double.MinValue;
                        for (int k = 0; k < onWaterPolygon.Count(); ++k)
                        {
                            minX_changed = System.Math.Min(minX_changed, onWaterPolygon[k].X);
                            maxX_changed = System.Math.Max(maxX_changed, onWaterPolygon[k].X);
                        }
                        // Wall friction on the small wedge applies only if the above-water wedge
                        // reaches the slope face. It is capped by the slope angle atan(1/N2).
                        if ((LTE(rowBackMagnify_b.X, minX_changed) && LTE(minX_changed, rowBackMagnify_c.X)) ||
                            (LTE(rowBackMagnify_b.X, maxX_changed) && LTE(maxX_changed, rowBackMagnify_c.X)))
                        {
                            // Example: N2 = 1.5 gives atan(1/1.5) ≈ 33.69°, so Phi = 35 yields
                            // Delta1 ≈ 33.69 and Phi = 30 yields 30.
                            kusabiD.Delta1 = values.Phi < MathUtils.ToDegrees(System.Math.Atan2(1, values.N2)) ?
                                values.Phi : MathUtils.ToDegrees(System.Math.Atan2(1, values.N2));
                        }
                        else
                        {
                            kusabiD.Delta1 = 0;
                        }
                        // Example: refAlpha2 = 63.435, DeltaDash = 30, Delta1 = 0 and W2 = 10 give
                        // X = tan 33.435° × 10 ≈ 6.60.
                        double refAlpha2 = MathUtils.RoundOff(MathUtils.ToDegrees(System.Math.Atan2(1, values.N3)), 3);
                        // Force from the small wedge sliding on the ground boundary, inclined at
                        // the boundary angle less DeltaDash.
                        kusabiD.X = MathUtils.RoundOff((
                            System.Math.Sin(MathUtils.ToRadians(refAlpha2 - values.DeltaDash)) /
                            System.Math.Cos(MathUtils.ToRadians(refAlpha2 - values.DeltaDash - kusabiD.Delta1))) *
                            kusabiD.W2, 3);
                        // Lambda tilts the resultant of W and X. When W and X are both zero,
                        // atan(0/0) gives NaN, which is reset to 0.
                        kusabiD.Lambda = MathUtils.RoundOff(MathUtils.ToDegrees(System.Math.Atan(
                            kusabiD.X * System.Math.Cos(MathUtils.ToRadians(kusabiD.Delta1)) /
                            (kusabiD.W + kusabiD.X * System.Math.Sin(MathUtils.ToRadians(kusabiD.Delta1))))), 3);
                        if (double.IsNaN(kusabiD.Lambda))
                        {
                            kusabiD.Lambda = 0;
                        }

                        kusabiD.InWaterPolygon = inWaterPolygon;
                        kusabiD.OnWaterPolygon = onWaterPolygon;

                        kusabiD.Omega = MathUtils.RoundOff(MathUtils.ToDegrees(Omegarad), 3);
                        // With Lambda and Delta1 both 0 the formula below reduces to the simple
                        // method's W·sin(ω − φ)/cos(ω − φ − α − δ).
                        double currentAlpha_5 = values.SpecifyAlpha ? values.AlphaSpecified : result.EachRow[row].Alpha;
                        // Trial thrust with the small-wedge force added to W and the resultant
                        // tilted by Lambda.
                        kusabiD.P = MathUtils.RoundOff(
                            System.Math.Sin(MathUtils.ToRadians(wa - values.Phi + kusabiD.Lambda)) /
                            (System.Math.Cos((Omegarad) - MathUtils.ToRadians(values.Phi + currentAlpha_5 + values.Delta)) *
                            System.Math.Cos(MathUtils.ToRadians(kusabiD.Lambda))) *
                            (kusabiD.W + kusabiD.X * System.Math.Sin(MathUtils.ToRadians(kusabiD.Delta1))), 3);
                        kusabiD.Ph = MathUtils.RoundOff(kusabiD.P * System.Math.Cos(MathUtils.ToRadians(values.Delta + currentAlpha_5)), 3);
                        kusabiD.Pv = MathUtils.RoundOff(kusabiD.P * System.Math.Sin(MathUtils.ToRadians(values.Delta + currentAlpha_5)), 3);
                        totalDoatsu.list.Add(kusabiD);
                    }
                    result.EachRow[row].Doatsu = (TotalKusabiDoatsu)totalDoatsu.DeepCopy();
                }
            }

            //指定があった場合は最大土圧のクサビ作用線だけ反映する
            if (values.SpecifyDoatsuRow)
            {
                // Rows below the chosen row DoatsuRow take a copy of its trials, moved into their
                // own frames. Example: DoatsuRow = 3 and i = 0 raise every point and YArm by 2·H.
                for (int i = 0; i < values.DoatsuRow - 1; ++i)
                {
                    result.EachRow[i].Doatsu = (TotalKusabiDoatsu)result.EachRow[values.DoatsuRow - 1].Doatsu.DeepCopy();

                    // nowRowN becomes the index of row i's first block.
                    int nowRowN = 0;
                    for (int j = 0; j < i; j++)
                    {
                        nowRowN += values.RowN[j];
                    }

                    // maxRowN becomes the index of the chosen row's first block.
                    int maxRowN = 0;
                    for (int j = 0; j < values.DoatsuRow - 1; j++)
                    {
                        maxRowN += values.RowN[j];
                    }


                    for (int j = 0; j < result.EachRow[i].Doatsu.list.Count; j++)
                    {
                        for (int k = 0; k < result.EachRow[i].Doatsu.list[j].OnWaterPolygon.Count; k++)
                        {
                            // x is shifted by the difference between the left edges of the two
                            // rows' first blocks.
                            var x = result.EachRow[i].Doatsu.list[j].OnWaterPolygon[k].X +
                            (result.KagoPlacementPolygons[maxRowN][0].X - result.KagoPlacementPolygons[nowRowN][0].X);

                            var y = result.EachRow[i].Doatsu.list[j].OnWaterPolygon[k].Y + values.H * ((values.DoatsuRow - 1) - i);
                            result.EachRow[i].Doatsu.list[j].OnWaterPolygon[k] =
                                new Vector(x, y);
                        }
                        for (int k = 0; k < result.EachRow[i].Doatsu.list[j].InWaterPolygon.Count; k++)
                        {
                            var x = result.EachRow[i].Doatsu.list[j].InWaterPolygon[k].X +
                            (result.KagoPlacementPolygons[maxRowN][0].X - result.KagoPlacementPolygons[nowRowN][0].X);

                            var y = result.EachRow[i].Doatsu.list[j].InWaterPolygon[k].Y + values.H * ((values.DoatsuRow - 1) - i);
                            result.EachRow[i].Doatsu.list[j].InWaterPolygon[k] =
                                new Vector(x, y);
                        }
                    }
                    // The arms are moved by the same offsets as the polygons. The trial forces
                    // themselves are not recomputed.
                    result.EachRow[i].Doatsu.XArm = result.EachRow[i].Doatsu.XArm +
                            (result.KagoPlacementPolygons[maxRowN][0].X - result.KagoPlacementPolygons[nowRowN][0].X);
                    result.EachRow[i].Doatsu.YArm = result.EachRow[i].Doatsu.YArm + values.H * ((values.DoatsuRow - 1) - i);
                }
            }

            // Builds the report table: up to five trials before the maximum, the maximum itself,
            // then trials after it up to eleven rows in total. Example: a maximum at index 3 gives
            // 3 before, the maximum, and 7 after.
            List<KusabiDoatsu> aroundMaxList = new List<KusabiDoatsu>();
            //　報告書試算表に表示するクサビ作用線を算出する
            int maxindex = 0;
            // The report table is built only for row 0. maxValue is the Omega of the trial that
            // MaxDoatsu returns.
            double maxValue = result.EachRow[0].Doatsu.MaxDoatsu().Omega;
            int count = 0;

            foreach (KusabiDoatsu kusabiD in result.EachRow[0].Doatsu.list)
            {
                // The maximum is found by matching Omega, so the first trial with that angle is
                // taken.
                if (kusabiD.Omega == maxValue)
                {
                    break;
                }
                ++maxindex;
            }

            // Adds up to five trials just before the maximum, in ascending order. count is how
            // many were added.
            for (int i = 5; i > 0; --i)
            {
                if (maxindex - i >= 0)
                {
                    aroundMaxList.Add(result.EachRow[0].Doatsu.list[maxindex - i]);
                    ++count;
                }
            }
            aroundMaxList.Add(result.EachRow[0].Doatsu.MaxDoatsu());

            // Adds up to 10 − count trials after the maximum, stopping at the end of the list.
            for (int i = 1; i < 11 - count; ++i)
            {
                if (maxindex + i >= result.EachRow[0].Doatsu.list.Count)
                {
                    break;
                }
                aroundMaxList.Add(result.EachRow[0].Doatsu.list[maxindex + i]);
            }

            result.EachRow[0].Doatsu.AroundMaxList = aroundMaxList;
        }
        /// <summary>
        /// Hydrostatic pressure per row. Horizontal forces are triangle areas h²/2 times GammaW,
        /// acting at h/3. Front forces are negative because they push toward the back. Vertical
        /// forces are water weight resting on battered faces and add to resisting moment.
        /// </summary>
        private void CalcWaterPressure(FutonKagoApplicationData values, FutonKagoApplicationResultData result)
        {
            switch(values.KagoMethod)
            {
                case KagoMethodType.Manual:
                    // Gravity and Leaning rows use fixed N1 offsets. Free rows use the actual
                    // block placement in the branch below.
                    if (values.RetainingWall != RetainingWallType.Free)
                    {
                        for (int row = 0; row < values.N; ++row)
                        {
                            WaterPressureType subTotalWater = new WaterPressureType();

                            // Front water depth above row i's base, never negative.
                            double frontWater = MathUtils.RoundOff(values.Hd + values.Df - row * values.H, 3);
                            // Example: Hd + Df = 1.2 and H = 0.5 give 1.2, 0.7 and 0.2 for rows 0,
                            // 1 and 2, and 0 from row 3 up.
                            if (frontWater < 0) { frontWater = 0; }

                            double backWater;
                            if (values.ConsidersWaterShield)
                            {
                                // The shield level H2 is measured from the bottom row's base, like
                                // Hd + Df.
                                backWater = MathUtils.RoundOff(values.H2 - row * values.H, 3);
                            }
                            else
                            {
                                // With no shield the back water level matches the front.
                                backWater = frontWater;
                            }
                            if (backWater < 0) { backWater = 0; }

                            // Leaning rows have their toe one step forward, so front polygons
                            // start at −H·N1.
                            double x_offset = values.RetainingWall == RetainingWallType.Leaning ? MathUtils.RoundOff(-1 * values.H * values.N1, 3) : 0;

                            // 前面での縦方向の受動力
                            if (values.ConsidersWaterPressureVerticalForce)
                            {
                                // Water resting on the battered front face forms a triangle
                                // frontWater high and frontWater·N1 wide. Example: frontWater = 1
                                // and N1 = 0.5 give area 0.25, force 0.25·GammaW and arm about
                                // 0.167.
                                subTotalWater.FrontVerticalPolygon = new Polygon();
                                subTotalWater.FrontVerticalPolygon.Add(new Vector(x_offset, 0));
                                subTotalWater.FrontVerticalPolygon.Add(new Vector(x_offset, frontWater));
                                subTotalWater.FrontVerticalPolygon.Add(new Vector(x_offset + (frontWater * values.N1), frontWater));

                                subTotalWater.FrontVerticalForce = MathUtils.RoundOff(subTotalWater.FrontVerticalPolygon.GetArea() * values.GammaW, 3);
                                subTotalWater.FrontXArm = MathUtils.RoundOff(frontWater / 3 * values.N1, 3);
                                subTotalWater.FrontResistingMoment = MathUtils.RoundOff(subTotalWater.FrontVerticalForce.Value * subTotalWater.FrontXArm.Value, 3);

                                // 背面での縦方向の荷重
                                double alpha = result.EachRow[row].Alpha;

                                // The back vertical triangle starts at the heel and runs up the
                                // back face to the water line.
                                Polygon tempBackWaterVertical = new Polygon();
                                tempBackWaterVertical.Add(result.EachRow[row].BottomRetainingWallBackPoints);    // 最下点

                                // For Gravity the face line runs from the heel forward by N1 per
                                // unit height, up to the row top.
                                if (values.RetainingWall == RetainingWallType.Gravity)
                                {
                                    tempBackWaterVertical.Add(GeoUtils.GetIntersection(
                                        result.EachRow[row].BottomRetainingWallBackPoints,
                                        new Vector(result.EachRow[row].BottomRetainingWallBackPoints.X - values.H * (values.N - row) * values.N1,
                                        result.EachRow[row].TopRetainingWallBackPoints.Y),    // 最上点
                                        new Vector(0, backWater),
                                        new Vector(1, backWater)));        // 水平水深線
                                }
                                else
                                {
                                    // Other wall types use the back face stored by
                                    // CalcRetainingWallBack.
                                    tempBackWaterVertical.Add(GeoUtils.GetIntersection(
                                        result.EachRow[row].BottomRetainingWallBackPoints,
                                        result.EachRow[row].TopRetainingWallBackPoints,    // 最上点
                                        new Vector(0, backWater),
                                        new Vector(1, backWater)));        // 水平水深線
                                }

                                // For a forward-leaning back face (Alpha ≥ 0) the third vertex
                                // sits above the base point. Otherwise it sits below the top
                                // point. This keeps the triangle on the water side of the face.
                                Vector pseudoBack = alpha >= 0 ? new Vector(tempBackWaterVertical[0].X, backWater) : new Vector(tempBackWaterVertical[1].X, 0);
                                tempBackWaterVertical.Add(pseudoBack);

                                // ブロック積のときは1段分前面側へずらす
                                if (values.RetainingWall == RetainingWallType.Leaning)
                                {
                                    // All three points move forward by H·N1, as the front polygons
                                    // do through x_offset.
                                    tempBackWaterVertical[0] = new Vector(tempBackWaterVertical[0].X - values.H * values.N1, tempBackWaterVertical[0].Y);
                                    tempBackWaterVertical[1] = new Vector(tempBackWaterVertical[1].X - values.H * values.N1, tempBackWaterVertical[1].Y);
                                    tempBackWaterVertical[2] = new Vector(tempBackWaterVertical[2].X - values.H * values.N1, tempBackWaterVertical[2].Y);
                                }

                                subTotalWater.BackVerticalPolygon = tempBackWaterVertical;

                                if (values.RetainingWall == RetainingWallType.Gravity)
                                {
                                    // Example: N1 = 0.5 and backWater = 2 give 0.5·0.5·4 = 1, so
                                    // 1·GammaW.
                                    subTotalWater.BackVerticalForce = MathUtils.RoundOff(0.5 * values.N1 * (backWater * backWater) * values.GammaW, 3);
                                }
                                else
                                {
                                    // Water weight on the back face: ½·tan(α)·h²·GammaW. Example:
                                    // α = 45° and h = 2 give 2·GammaW.
                                    subTotalWater.BackVerticalForce = MathUtils.RoundOff(0.5 * System.Math.Tan(MathUtils.ToRadians(result.EachRow[row].Alpha)) * (backWater * backWater) * values.GammaW, 3);
                                }

                                // The arm is the heel's x plus or minus a third of the triangle's
                                // horizontal run, depending on the sign of Alpha.
                                if (result.EachRow[row].Alpha >= 0)
                                {
                                    subTotalWater.BackXArm = MathUtils.RoundOff(
                                        result.EachRow[row].BottomRetainingWallBackPoints.X -
                                        ((subTotalWater.BackVerticalPolygon[0].X - subTotalWater.BackVerticalPolygon[1].X) / 3), 3);
                                    subTotalWater.BackResistingMoment = MathUtils.RoundOff(subTotalWater.BackVerticalForce.Value * subTotalWater.BackXArm.Value, 3);
                                }
                                else
                                {
                                    subTotalWater.BackXArm = MathUtils.RoundOff(
                                        result.EachRow[row].BottomRetainingWallBackPoints.X +
                                        ((subTotalWater.BackVerticalPolygon[2].X - subTotalWater.BackVerticalPolygon[0].X) / 3), 3);
                                    subTotalWater.BackResistingMoment = MathUtils.RoundOff(subTotalWater.BackVerticalForce.Value * subTotalWater.BackXArm.Value, 3);
                                }
                            }

                            // A dry back carries no vertical water load, even if vertical forces
                            // were requested.
                            if (0 >= backWater) //　背面側に水位が無い場合は削除
                            {
                                subTotalWater.BackVerticalForce = 0;
                                subTotalWater.BackXArm = 0;
                                subTotalWater.BackResistingMoment = 0;
                            }
                            // The vertical parts stay null when
                            // ConsidersWaterPressureVerticalForce is off, and they count as 0
                            // here.
                            subTotalWater.TotalVerticalForce = MathUtils.RoundOff((subTotalWater.FrontVerticalForce ?? 0) + (subTotalWater.BackVerticalForce ?? 0), 3);
                            subTotalWater.TotalResistingMoment = MathUtils.RoundOff((subTotalWater.FrontResistingMoment ?? 0) + (subTotalWater.BackResistingMoment ?? 0), 3);

                            // 前面での水平方向の水圧
                            subTotalWater.FrontHorizontalPolygon = new Polygon();
                            // The front horizontal pressure is a right triangle with both legs
                            // equal to frontWater, so its area is frontWater²/2.
                            subTotalWater.FrontHorizontalPolygon.Add(new Vector(x_offset, 0));
                            subTotalWater.FrontHorizontalPolygon.Add(new Vector(x_offset, frontWater));
                            subTotalWater.FrontHorizontalPolygon.Add(new Vector(x_offset - frontWater, 0));

                            // Example: frontWater = 2 gives area 2, so force −2·GammaW, arm 0.667.
                            subTotalWater.FrontHorizontalForce = MathUtils.RoundOff(-1 * subTotalWater.FrontHorizontalPolygon.GetArea() * values.GammaW, 3);
                            subTotalWater.FrontYArm = MathUtils.RoundOff(frontWater / 3d, 3);
                            subTotalWater.FrontOverturningMoment = MathUtils.RoundOff(subTotalWater.FrontHorizontalForce.Value * subTotalWater.FrontYArm.Value, 3);

                            // 背面での水平方向の水圧
                            subTotalWater.BackHorizontalPolygon = new Polygon();

                            // as2 only places the back polygon. The force and arm below depend on
                            // backWater alone.
                            double as2 = 0;
                            if (values.RetainingWall == RetainingWallType.Leaning)
                            {
                                // For Leaning, as2 is where the back face meets the water line,
                                // moved forward one step.
                                as2 = GeoUtils.GetIntersection(
                                        result.EachRow[row].BottomRetainingWallBackPoints,
                                        result.EachRow[row].TopRetainingWallBackPoints,    // 最上点
                                        new Vector(0, backWater),
                                        new Vector(1, backWater)).X;
                                as2 = as2 - values.H * values.N1;
                            }
                            else if (values.RetainingWall == RetainingWallType.Gravity)
                            {
                                as2 = values.B * values.RowN[row];
                            }

                            subTotalWater.BackHorizontalPolygon.Add(new Vector(as2, 0));
                            subTotalWater.BackHorizontalPolygon.Add(new Vector(as2, backWater));
                            subTotalWater.BackHorizontalPolygon.Add(new Vector(as2 + backWater, 0));

                            subTotalWater.BackHorizontalForce = MathUtils.RoundOff(subTotalWater.BackHorizontalPolygon.GetArea() * values.GammaW, 3);
                            subTotalWater.BackYArm = MathUtils.RoundOff(backWater / 3, 3);
                            subTotalWater.BackOverturningMoment = MathUtils.RoundOff(subTotalWater.BackHorizontalForce.Value * subTotalWater.BackYArm.Value, 3);

                            // 縦と横を団結
                            subTotalWater.TotalHorizontalForce = MathUtils.RoundOff(subTotalWater.FrontHorizontalForce.Value + subTotalWater.BackHorizontalForce.Value, 3);
                            subTotalWater.TotalOverturningMoment = MathUtils.RoundOff(subTotalWater.FrontOverturningMoment.Value + subTotalWater.BackOverturningMoment.Value, 3);

                            result.EachRow[row].WaterPressure = (WaterPressureType)subTotalWater.DeepCopy();
                        }
                    }
                    else    // 自由式かつ水圧検討時
                    {

                        // Free rows use the placement to find the back corner of the row that
                        // holds the water surface, and compare it with this row's back corner.
                        for (int row = 0; row < values.N; ++row)
                        {
                            WaterPressureType subTotalWater = new WaterPressureType();

                            double frontWater = MathUtils.RoundOff(values.Hd + values.Df - row * values.H, 3);
                            if (frontWater < 0) { frontWater = 0; }

                            double backWater;
                            if (values.ConsidersWaterShield)
                            {
                                backWater = MathUtils.RoundOff(values.H2 - row * values.H, 3);
                            }
                            else
                            {
                                backWater = frontWater;
                            }
                            if (backWater < 0) { backWater = 0; }

                            double x_offset = 0;
                            // index becomes the position of this row's first block in the
                            // placement list.
                            int index = 0;
                            for (int i = 0; i < row; i++)
                            {
                                index += values.RowN[i];
                            }
                            int index2 = 0;

                            // 水面より下ブロックの積段数
                            int errorCount = System.Math.Max((int)System.Math.Ceiling((backWater + row * values.H) / values.H) - 1, 0);
                            // errorCount is the row that holds the back water surface. Example:
                            // backWater = 0.7, row = 1 and H = 0.5 give ceil(2.4) − 1 = 2.
                            for (int i = 0; i < errorCount; i++)
                            {
                                index2 += values.RowN[i];
                            }
                            // Subtracting 1 and adding that row's count makes index2 the row's
                            // last block. When errorCount equals the number of rows, index2 stays
                            // at the last block of the top row.
                            index2 += -1;
                            if (errorCount < values.RowN.Count())
                            {
                                index2 += values.RowN[errorCount];
                            }

                            // testX is how far that block's back corner lies behind this row's
                            // back corner. Its sign decides whether water rests on or under the
                            // back face.
                            double testX = result.KagoPlacementPolygons[index2][3].X - result.KagoPlacementPolygons[index + values.RowN[row] - 1][3].X;

                            // 前面での縦方向の受動力
                            if (values.ConsidersWaterPressureVerticalForce)
                            {
                                subTotalWater.FrontVerticalPolygon = new Polygon();
                                int index3 = 0;

                                // 水面より下ブロックの積段数
                                int errorCount2 = System.Math.Max((int)System.Math.Ceiling((frontWater + row * values.H) / values.H) - 1, 0);
                                // index3 becomes the first block of the row that holds the front
                                // water surface. Its left edge gives faceDistance.
                                for (int i = 0; i < errorCount2; i++)
                                {
                                    index3 += values.RowN[i];
                                }

                                // 下からフェースパネルの左端までの距離
                                var faceDistance = MathUtils.RoundOff(result.KagoPlacementPolygons[index3][0].X - result.KagoPlacementPolygons[index][0].X, 3);

                                // The front triangle uses faceDistance as its run instead of
                                // frontWater·N1.
                                subTotalWater.FrontVerticalPolygon.Add(new Vector(x_offset, 0));
                                subTotalWater.FrontVerticalPolygon.Add(new Vector(x_offset, frontWater));
                                subTotalWater.FrontVerticalPolygon.Add(new Vector(x_offset + faceDistance, frontWater));

                                subTotalWater.FrontVerticalForce = MathUtils.RoundOff(subTotalWater.FrontVerticalPolygon.GetArea() * values.GammaW, 3);
                                subTotalWater.FrontXArm = MathUtils.RoundOff(faceDistance / 3, 3);
                                subTotalWater.FrontResistingMoment = MathUtils.RoundOff(subTotalWater.FrontVerticalForce.Value * subTotalWater.FrontXArm.Value, 3);

                                // 背面での縦方向の荷重
                                Polygon tempBackWaterVertical = new Polygon();

                                // The back polygon is placed in the row's frame, starting at its
                                // back corner RowN[row]·B.
                                var faceX = MathUtils.RoundOff(values.RowN[row] * values.B, 3);
                                tempBackWaterVertical.Add(new Vector(faceX, 0));                    // 最下点

                                var counter = MathUtils.RoundOff(values.RowN[row] * values.B + testX, 3);
                                tempBackWaterVertical.Add(new Vector(counter, backWater));               // 最上点

                                // When that corner lies further back (testX ≥ 0), the third point
                                // sits on the base below it. Otherwise it sits at the water line
                                // above this row's corner.
                                if (testX < 0)
                                {
                                    tempBackWaterVertical.Add(new Vector(faceX, backWater));// 最上点
                                }
                                else
                                {
                                    tempBackWaterVertical.Add(new Vector(counter, 0));
                                }


                                subTotalWater.BackVerticalPolygon = tempBackWaterVertical;
                                // The sign of testX sets whether the back water weight acts down
                                // (positive) or up.
                                subTotalWater.BackVerticalForce = MathUtils.RoundOff(subTotalWater.BackVerticalPolygon.GetArea() * values.GammaW * System.Math.Sign(testX) * -1, 3);
                                // Example: RowN[row] = 3, B = 1 and testX = 0.6 give an arm of
                                // 3.2.
                                subTotalWater.BackXArm = MathUtils.RoundOff(values.RowN[row] * values.B + testX / 3, 3);

                                subTotalWater.BackResistingMoment = MathUtils.RoundOff(subTotalWater.BackVerticalForce.Value * subTotalWater.BackXArm.Value, 3);
                            }

                            if (0 >= backWater) //　背面側に水位が無い場合は削除
                            {
                                subTotalWater.BackVerticalForce = 0;
                                subTotalWater.BackXArm = 0;
                                subTotalWater.BackResistingMoment = 0;
                            }
                            subTotalWater.TotalVerticalForce = MathUtils.RoundOff((subTotalWater.FrontVerticalForce ?? 0) + (subTotalWater.BackVerticalForce ?? 0), 3);
                            subTotalWater.TotalResistingMoment = MathUtils.RoundOff((subTotalWater.FrontResistingMoment ?? 0) + (subTotalWater.BackResistingMoment ?? 0), 3);

                            // 前面での水平方向の水圧
                            subTotalWater.FrontHorizontalPolygon = new Polygon();
                            subTotalWater.FrontHorizontalPolygon.Add(new Vector(x_offset, 0));
                            subTotalWater.FrontHorizontalPolygon.Add(new Vector(x_offset, frontWater));
                            subTotalWater.FrontHorizontalPolygon.Add(new Vector(x_offset - frontWater, 0));

                            subTotalWater.FrontHorizontalForce = MathUtils.RoundOff(-1 * subTotalWater.FrontHorizontalPolygon.GetArea() * values.GammaW, 3);
                            subTotalWater.FrontYArm = MathUtils.RoundOff(frontWater / 3d, 3);
                            subTotalWater.FrontOverturningMoment = MathUtils.RoundOff(subTotalWater.FrontHorizontalForce.Value * subTotalWater.FrontYArm.Value, 3);

                            // 背面での水平方向の水圧
                            subTotalWater.BackHorizontalPolygon = new Polygon();

                            double as2 = 0;
                            // The back pressure acts at whichever back corner is further back.
                            if (testX < 0)
                            {
                                as2 = MathUtils.RoundOff(values.RowN[row] * values.B, 3);
                            }
                            else
                            {
                                as2 = MathUtils.RoundOff(values.RowN[row] * values.B + testX, 3);
                            }

                            subTotalWater.BackHorizontalPolygon.Add(new Vector(as2, 0));
                            subTotalWater.BackHorizontalPolygon.Add(new Vector(as2, backWater));
                            subTotalWater.BackHorizontalPolygon.Add(new Vector(as2 + backWater, 0));

                            subTotalWater.BackHorizontalForce = MathUtils.RoundOff(subTotalWater.BackHorizontalPolygon.GetArea() * values.GammaW, 3);
                            subTotalWater.BackYArm = MathUtils.RoundOff(backWater / 3, 3);
                            subTotalWater.BackOverturningMoment = MathUtils.RoundOff(subTotalWater.BackHorizontalForce.Value * subTotalWater.BackYArm.Value, 3);

                            // 縦と横を団結
                            subTotalWater.TotalHorizontalForce = MathUtils.RoundOff(subTotalWater.FrontHorizontalForce.Value + subTotalWater.BackHorizontalForce.Value, 3);
                            subTotalWater.TotalOverturningMoment = MathUtils.RoundOff(subTotalWater.FrontOverturningMoment.Value + subTotalWater.BackOverturningMoment.Value, 3);

                            result.EachRow[row].WaterPressure = (WaterPressureType)subTotalWater.DeepCopy();
                        }
                    }
                    break;
                case KagoMethodType.Quadrangle:
                    // The whole trapezoid is handled as one entry, stored in EachRow[0].
                    WaterPressureType quadWater = new WaterPressureType();

                    // The whole trapezoid uses a single front level of Hd + Df.
                    double front = values.Hd + values.Df;

                    // 前面での縦方向の受動力
                    if(values.ConsidersWaterPressureVerticalForce)
                    {
                        // Example: front = 2 and N1 = 0.5 give a triangle of area 1 and an arm of
                        // about 0.333.
                        quadWater.FrontVerticalPolygon = new Polygon();
                        quadWater.FrontVerticalPolygon.Add(new Vector(0, 0));
                        quadWater.FrontVerticalPolygon.Add(new Vector(0, front));
                        quadWater.FrontVerticalPolygon.Add(new Vector(front * values.N1, front));

                        quadWater.FrontVerticalForce = MathUtils.RoundOff(quadWater.FrontVerticalPolygon.GetArea() * values.GammaW, 3);
                        quadWater.FrontXArm = MathUtils.RoundOff(front / 3 * values.N1, 3);
                        quadWater.FrontResistingMoment = MathUtils.RoundOff(quadWater.FrontVerticalForce.Value * quadWater.FrontXArm.Value, 3);

                        // 背面での縦方向の受動力
                        quadWater.BackVerticalPolygon = new Polygon();
                        quadWater.BackVerticalPolygon.Add(new Vector(values.B2, 0));
                        if (values.RetainingWall == RetainingWallType.Leaning)
                        {

                            quadWater.BackVerticalPolygon.Add(new Vector(values.B2 + (front * values.N1), front));
                            quadWater.BackVerticalPolygon.Add(new Vector(values.B2 + (front * values.N1), 0));

                            // For a leaning trapezoid CalcRetainingWallBack gives Alpha = −90 +
                            // atan(1/N1), so tan(Alpha) = −N1 and this force is negative. Example:
                            // N1 = 0.5 and front = 2 give −1·GammaW.
                            quadWater.BackVerticalForce = MathUtils.RoundOff((0.5 * System.Math.Tan(MathUtils.ToRadians(result.EachRow[0].Alpha)) * (front * front) * values.GammaW), 3);
                            quadWater.BackXArm = MathUtils.RoundOff(values.B2 + (front / 3) * values.N1, 3);
                            quadWater.BackResistingMoment = MathUtils.RoundOff(quadWater.BackVerticalForce.Value * quadWater.BackXArm.Value, 3);
                        }
                        else if (values.RetainingWall == RetainingWallType.Gravity)
                        {
                            quadWater.BackVerticalPolygon.Add(new Vector(values.B2 - (front * values.N1), front));
                            quadWater.BackVerticalPolygon.Add(new Vector(values.B2, front));

                            // Gravity uses N1 directly: ½·N1·front²·GammaW. Example: N1 = 0.5 and
                            // front = 2 give 1·GammaW.
                            quadWater.BackVerticalForce = MathUtils.RoundOff((0.5 * values.N1 * (front * front) * values.GammaW), 3);
                            quadWater.BackXArm = MathUtils.RoundOff(values.B2 - (front / 3) * values.N1, 3);
                            quadWater.BackResistingMoment = MathUtils.RoundOff(quadWater.BackVerticalForce.Value * quadWater.BackXArm.Value, 3);
                        }

                        quadWater.TotalVerticalForce = MathUtils.RoundOff(quadWater.FrontVerticalForce.Value + quadWater.BackVerticalForce.Value, 3);
                        quadWater.TotalResistingMoment = MathUtils.RoundOff(quadWater.FrontResistingMoment.Value + quadWater.BackResistingMoment.Value, 3);
                    }

                    // 前面での水平方向の水圧
                    quadWater.FrontHorizontalPolygon = new Polygon();
                    quadWater.FrontHorizontalPolygon.Add(new Vector(0, 0));
                    quadWater.FrontHorizontalPolygon.Add(new Vector(0, front));
                    quadWater.FrontHorizontalPolygon.Add(new Vector(-1 * front, 0));

                    quadWater.FrontHorizontalForce = MathUtils.RoundOff(-1 * quadWater.FrontHorizontalPolygon.GetArea() * values.GammaW, 3);
                    quadWater.FrontYArm = MathUtils.RoundOff(front / 3, 3);
                    quadWater.FrontOverturningMoment = MathUtils.RoundOff(quadWater.FrontHorizontalForce.Value * quadWater.FrontYArm.Value, 3);

                    // 背面での水平方向の水圧
                    quadWater.BackHorizontalPolygon = new Polygon();

                    double as3 = 0;
                    // as3 only places the back polygon. The force and arm depend on front alone.
                    if (values.RetainingWall == RetainingWallType.Leaning)
                    {
                        as3 = values.B2 + (values.N1 * front);
                    }
                    else if (values.RetainingWall == RetainingWallType.Gravity)
                    {
                        as3 = values.B2;
                    }

                    quadWater.BackHorizontalPolygon.Add(new Vector(as3, 0));
                    quadWater.BackHorizontalPolygon.Add(new Vector(as3, front));
                    quadWater.BackHorizontalPolygon.Add(new Vector(as3 + front, 0));

                    // Both triangles have legs equal to front, so the front and back forces have
                    // the same size and opposite signs.
                    quadWater.BackHorizontalForce = MathUtils.RoundOff(quadWater.BackHorizontalPolygon.GetArea() * values.GammaW, 3);
                    quadWater.BackYArm = MathUtils.RoundOff(front / 3, 3);
                    quadWater.BackOverturningMoment = MathUtils.RoundOff(quadWater.BackHorizontalForce.Value * quadWater.BackYArm.Value, 3);

                    // 前面と背面の水平力を合計
                    quadWater.TotalHorizontalForce = MathUtils.RoundOff(quadWater.FrontHorizontalForce.Value + quadWater.BackHorizontalForce.Value, 3);
                    quadWater.TotalOverturningMoment = MathUtils.RoundOff(quadWater.FrontOverturningMoment.Value + quadWater.BackOverturningMoment.Value, 3);

                    result.EachRow[0].WaterPressure = (WaterPressureType)quadWater.DeepCopy();
                    break;
            }
        }
        /// <summary>
        /// 流体力
        /// </summary>
        private void CalcFluidForce(FutonKagoApplicationData values, FutonKagoApplicationResultData result)
        {
            // Flow force per row: ½·Rho·h·Cd·V² over the wetted height h of the row. Example: Rho
            // = 1, h = 2, Cd = 1 and V = 3 give 9. Front force is negative and back force
            // positive.
            switch(values.KagoMethod)
            {
                case KagoMethodType.Manual:
                    for (int row = 0; row < values.N; ++row)
                    {
                        FluidType fluid = new FluidType();

                        // 前面
                        double mizuWaterLevel2 = values.Df > row * values.H ? values.Df : row * values.H;   // 流体力が作用する下端の高さ

                        // water is the front level above the base of the bottom row.
                        double water = MathUtils.RoundOff(values.Hd + values.Df, 3);
                        // mizuiki is the wetted height above the higher of Df and the row base.
                        // Example: Df = 0.5, Hd = 1.5, row 2 and H = 0.5 give 2.0 − 1.0 = 1.0,
                        // with an arm of 2.0 − 0.5 − 1.0 = 0.5.
                        double mizuiki = MathUtils.RoundOff(water - mizuWaterLevel2, 3);
                        if (mizuiki < 0) { mizuiki = 0; }
                        fluid.FrontForce = MathUtils.RoundOff((-1 * 0.5 * values.Rho * mizuiki * values.Cd * values.Vd1 * values.Vd1), 3);
                        // Arm is the mid-height of the wetted band, measured from the row base.
                        fluid.FrontYArm = MathUtils.RoundOff(
                            water - 0.5 * mizuiki - row * values.H,
                            3);
                        fluid.FrontOverturningMoment = MathUtils.RoundOff(fluid.FrontForce.Value * fluid.FrontYArm.Value, 3);
                        // The front force alone is the total, unless a back flow is added below.
                        fluid.TotalForce = fluid.FrontForce;
                        fluid.TotalOverturningMoment = fluid.FrontOverturningMoment;

                        // 土圧を考慮しない場合は背面の流体力を計算する
                        if (values.ConsidersEarthPressure == false)
                        {
                            // With a shield the back flow height runs from the same lower end up
                            // to H2. Without one it equals the front flow height.
                            double kyakuWater = values.ConsidersWaterShield ? values.H2 : MathUtils.RoundOff(values.Hd + values.Df, 3);
                            double kyakuMizuiki = values.ConsidersWaterShield ? MathUtils.RoundOff(values.H2 - mizuWaterLevel2, 3) : mizuiki;
                            if (kyakuMizuiki < 0) { kyakuMizuiki = 0; }

                            fluid.BackForce = MathUtils.RoundOff(0.5 * values.Rho * kyakuMizuiki * values.Cd * values.Vd2 * values.Vd2, 3);
                            fluid.BackYArm = MathUtils.RoundOff(kyakuWater - 0.5 * kyakuMizuiki - row * values.H, 3);
                            fluid.BackOverturningMoment = MathUtils.RoundOff(fluid.BackForce.Value * fluid.BackYArm.Value, 3);
                            fluid.TotalForce = MathUtils.RoundOff(fluid.TotalForce.Value + fluid.BackForce.Value, 3);
                            fluid.TotalOverturningMoment = MathUtils.RoundOff(fluid.TotalOverturningMoment.Value + fluid.BackOverturningMoment.Value, 3);
                        }
                        result.EachRow[row].Fluid = (FluidType)fluid.DeepCopy();
                    }
                    break;
                case KagoMethodType.Quadrangle:
                    FluidType quadFluid = new FluidType();

                    // 前面
                    double waterLevel = MathUtils.RoundOff(values.Hd, 3);

                    // For Quadrangle only the free water height Hd above Df carries flow.
                    quadFluid.FrontForce = MathUtils.RoundOff(-0.5 * values.Rho * waterLevel * values.Cd * values.Vd1 * values.Vd1, 3);
                    // Example: Df = 0.5 and Hd = 2 give an arm of 1.5 from the base.
                    quadFluid.FrontYArm = MathUtils.RoundOff(0.5 * waterLevel + values.Df, 3);
                    quadFluid.FrontOverturningMoment = MathUtils.RoundOff(quadFluid.FrontForce.Value * quadFluid.FrontYArm.Value, 3);
                    quadFluid.TotalForce = quadFluid.FrontForce;
                    quadFluid.TotalOverturningMoment = quadFluid.FrontOverturningMoment;

                    // 土圧を考慮しない場合は背面の流体力を計算する
                    if (values.ConsidersEarthPressure == false)
                    {
                        // The back flow uses the same height Hd as the front flow.
                        double tempWaterLevel = waterLevel;

                        quadFluid.BackForce = MathUtils.RoundOff(0.5 * values.Rho * tempWaterLevel * values.Cd * values.Vd2 * values.Vd2, 3);
                        quadFluid.BackYArm = MathUtils.RoundOff(0.5 * tempWaterLevel + values.Df, 3);
                        quadFluid.BackOverturningMoment = MathUtils.RoundOff(quadFluid.BackForce.Value * quadFluid.BackYArm.Value, 3);
                        quadFluid.TotalForce = MathUtils.RoundOff(quadFluid.TotalForce.Value + quadFluid.BackForce.Value, 3);
                        quadFluid.TotalOverturningMoment = MathUtils.RoundOff(quadFluid.TotalOverturningMoment.Value + quadFluid.BackOverturningMoment.Value, 3);
                    }
                    result.EachRow[0].Fluid = (FluidType)quadFluid.DeepCopy();
                    break;
            }
        }
        /// <summary>
        /// 面毎の擁壁背面の座標を算出
        /// </summary>
        public void CalcRetainingWallBack(FutonKagoApplicationData values, FutonKagoApplicationResultData result)
        {
            // For each row this stores the top and bottom of the back face in that row's local
            // frame, with the origin at the row's front toe on its base, and Alpha, the face angle
            // from vertical in degrees. It then clamps DoatsuRow and sets the trial slip angle
            // range used by CalcKusabi.
            switch(values.KagoMethod)
            {
                case KagoMethodType.Manual:
                    for (int i = 0; i < values.N; ++i)
                    {
                        Vector pos = new Vector();

                        switch (values.RetainingWall)
                        {
                            // Example: N = 3, i = 1, H = 0.5, N1 = 0.5 and B1 = 2 give (2.5, 1.0).
                            case RetainingWallType.Leaning:
                                // Leaning back top: the top row's width plus the forward shift of
                                // the rows above.
                                pos = new Vector((values.N - i) * (values.H * values.N1) + values.B1, (values.N - i) * values.H);

                                break;
                            case RetainingWallType.Gravity:
                                // Since N1·H is B/2 for a gravity wall, this is the top row's back
                                // corner measured from row i's toe. Example: N = 3, i = 0, B = 1,
                                // H = 0.5, N1 = 1 and B1 = 2 give (3, 1.5).
                                pos = new Vector((values.N - 1 - i) * (values.H * values.N1) + values.B1, (values.N - i) * values.H);

                                break;
                            // For Free walls the top point is the last point of the back border
                            // line, measured from row i's first block.
                            case RetainingWallType.Free:
                                int rowCount = 0;
                                for (int j = 0; j < i; j++)
                                {
                                    rowCount += values.RowN[j];
                                }
                                Vector p2 = values.BackBorderLine.Last();
                                pos = new Vector(MathUtils.RoundOff(p2.X - result.KagoPlacementPolygons[rowCount][0].X, 3),
                                    MathUtils.RoundOff(values.BackBorderLine.Last().Y - i * values.H, 3));
                                break;
                        }
                        result.EachRow[i].TopRetainingWallBackPoints = new Vector(MathUtils.RoundOff(pos.X, 3), MathUtils.RoundOff(pos.Y, 3));


                        Vector p1 = new Vector();
                        if (values.RetainingWall != RetainingWallType.Free)
                        {
                            // The top row's back face is taken from the face line of row 0,
                            // because no row above defines it.
                            if (i == values.N - 1)  // 最上段
                            {
                                if (values.N >= 2)
                                {
                                    if (values.RetainingWall == RetainingWallType.Leaning)
                                    {
                                        // The top leaning row takes row 0's Alpha and the point
                                        // where row 0's face line reaches height i·H.
                                        result.EachRow[i].Alpha = result.EachRow[0].Alpha;
                                        Vector p =
                                        GeoUtils.GetIntersection(
                                            result.EachRow[0].TopRetainingWallBackPoints,
                                            result.EachRow[0].BottomRetainingWallBackPoints,
                                            new Vector(0, i * values.H),
                                            new Vector(1, i * values.H));
                                        // The intersection is moved back into the top row's local
                                        // frame.
                                        result.EachRow[i].BottomRetainingWallBackPoints =
                                                p - new Vector(i * values.N1 * values.H, i * values.H);
                                        // continue skips the general face calculation below for
                                        // the top row.
                                        continue;
                                    }
                                    else if (values.RetainingWall == RetainingWallType.Gravity)
                                    {
                                        // The top gravity row gets a vertical back face, with
                                        // Alpha 0 and the bottom point directly below the top
                                        // point.
                                        result.EachRow[i].Alpha = 0;
                                        result.EachRow[i].BottomRetainingWallBackPoints
                                            = new Vector(result.EachRow[i].TopRetainingWallBackPoints.X, 0);
                                        continue;
                                    }
                                }
                                else
                                {
                                    // A single row gets p1 straight below the top point, so its
                                    // face is vertical and Alpha comes out 0.
                                    p1.Set(pos.X, 0);
                                }
                            }
                            else
                            {
                                if (values.RetainingWall == RetainingWallType.Leaning)
                                {
                                    // For a leaning row below the top, the face line runs from the
                                    // top point through p1, one row height above the base.
                                    p1.Set(values.RowN[i] * values.B + values.N1 * values.H, values.H);
                                }
                                else if (values.RetainingWall == RetainingWallType.Gravity)
                                {
                                    // For a gravity row below the top, p1 is the row's own bottom
                                    // back corner, (RowN[i]·B, 0).
                                    p1.Set(values.RowN[i] * values.B, 0);
                                }
                            }
                            // The back face runs from the top point down through p1, extended to
                            // the base line y = 0.
                            Vector vector1 = GeoUtils.GetIntersection(pos, p1, new Vector(0, 0), new Vector(1, 0));

                            result.EachRow[i].BottomRetainingWallBackPoints = new Vector(MathUtils.RoundOff(vector1.X, 3), MathUtils.RoundOff(vector1.Y, 3));

                            // Alpha is the face direction's angle from vertical. Example: a face
                            // rising 1 vertical per 0.5 horizontal backward gives about 26.565.
                            result.EachRow[i].Alpha = MathUtils.RoundOff(MathUtils.ToDegrees((pos - vector1).Angle - System.Math.PI / 2), 3);
                        }
                        else
                        {
                            Vector borderMax = new Vector();
                            Vector p3 = new Vector();
                            int rowCount = 0;
                            for (int j = 0; j < i; j++)
                            {
                                rowCount += values.RowN[j];
                            }
                            // This is the same search as in CalcKusabi: the last non-horizontal
                            // border segment starting at or below the row base gives borderMax.
                            for (int j = 0; j < values.BackBorderLine.Count() - 1; ++j)
                            {
                                if (values.BackBorderLine[j].Y != values.BackBorderLine[j + 1].Y)
                                {
                                    if (i * values.H >= values.BackBorderLine[j].Y)
                                    {
                                        borderMax = GeoUtils.GetIntersection(
                                            new Vector(0, i * values.H),
                                            new Vector(1, i * values.H),
                                            values.BackBorderLine[j],
                                            values.BackBorderLine[j + 1]);
                                    }
                                }
                            }
                            // The bottom point is borderMax moved into row i's frame by
                            // subtracting the left edge of its first block.
                            p1 = new Vector(borderMax.X - result.KagoPlacementPolygons[rowCount][0].X, 0);
                            p3 = new Vector(MathUtils.RoundOff(p1.X, 3), MathUtils.RoundOff(p1.Y, 3));

                            result.EachRow[i].BottomRetainingWallBackPoints = (Vector)p3.DeepCopy();
                            // Alpha uses the border line's last point, in the same frame, as the
                            // top end of the face.
                            result.EachRow[i].Alpha = MathUtils.RoundOff(MathUtils.ToDegrees(
                                (new Vector(values.BackBorderLine.Last().X - result.KagoPlacementPolygons[rowCount][0].X, values.BackBorderLine.Last().Y - i * values.H) - p1).Angle - System.Math.PI / 2), 3);
                        }
                    }
                    break;
                case KagoMethodType.Quadrangle:
                    // Quadrangle has a single back face, from (H1·N1 + B1, H1) down to (B2, 0).
                    Vector tempVector = new Vector(values.H1 * values.N1 + values.B1, values.H1);
                    result.EachRow[0].TopRetainingWallBackPoints = new Vector(MathUtils.RoundOff(tempVector.X, 3), MathUtils.RoundOff(tempVector.Y, 3));

                    result.EachRow[0].BottomRetainingWallBackPoints = new Vector(values.B2, 0);

                    switch (values.RetainingWall)
                    {
                        // Example: N1 = 0.5 gives −90 + atan(2) ≈ −26.565.
                        case RetainingWallType.Leaning:
                            //　背面勾配A=-90+arctanB/A
                            result.EachRow[0].Alpha = MathUtils.RoundOff(-90 + MathUtils.ToDegrees(System.Math.Atan(values.H1 / (values.H1 * values.N1))), 3);
                            break;
                        // Example: N1 = 0.5 gives atan(0.5) ≈ 26.565.
                        case RetainingWallType.Gravity:
                            //  背面勾配A＝arctan(B/A)
                            result.EachRow[0].Alpha = MathUtils.RoundOff(MathUtils.ToDegrees(System.Math.Atan((values.H1 * values.N1) / values.H1)), 3);
                            break;
                    }
                    break;
            }
            // Clamps the chosen earth pressure row to an existing row before indexing it below.
            values.DoatsuRow = System.Math.Min(values.DoatsuRow, values.N);
            // backWallAlpha is the back face angle from horizontal, 90 + Alpha, capped at 90,
            // taken from row 0 or from the chosen earth pressure row. Example: Alpha = −26.565
            // rounds to −26.6 and gives 63.4.
            double backWallAlpha;
            if (!values.SpecifyDoatsuRow)
            {
                backWallAlpha = System.Math.Min(90, 90 + MathUtils.RoundOff(result.EachRow[0].Alpha, 1));
            }
            else
            {
                backWallAlpha = System.Math.Min(90, 90 + MathUtils.RoundOff(result.EachRow[values.DoatsuRow - 1].Alpha, 1));
            }

            // 手動で指定した場合はチェックを行う
            if (values.SpecifyOmega)
            {
                // Manual ranges are clamped so that the end does not pass the back face angle and
                // the start does not pass the end.
                if (values.OmegaEnd > backWallAlpha)
                {
                    // An end beyond the back face angle is pulled back to that angle, but never
                    // below Phi.
                    values.OmegaEnd = System.Math.Max(values.Phi, backWallAlpha);
                }
                if (values.OmegaStart > values.OmegaEnd)
                {
                    values.OmegaStart = values.OmegaEnd;
                }
                // A manual range returns here and skips the default range below.
                return;
            }

            // Default range runs from Phi up to the back face angle, and never ends below Phi.
            values.OmegaEnd = System.Math.Max(values.Phi, backWallAlpha);
            values.OmegaStart = values.Phi;

        }
        /// <summary>
        /// 荷重合計を求める
        /// </summary>
        private void TotalLoad(FutonKagoApplicationData values, FutonKagoApplicationResultData result)
        {
            // Adds self-weight, earth, water and flow loads for each row. D is the resultant's
            // distance from the toe: (resisting − overturning) / vertical. E is the eccentricity
            // from the centre of the base. Example: width 2, Mr = 30, Mo = 10 and V = 20 give D =
            // 1.0 and E = 0.
            for (int i = 0; i < values.N; i++)
            {
                TotalLoadData total = new TotalLoadData();

                // Self weight adds the submerged and dry parts of the row's cumulative weight from
                // CalcWallLoad.
                total.KagoVerticalForce = MathUtils.RoundOff(result.EachRow[i].KagoWeight.InWaterForce + result.EachRow[i].KagoWeight.OnWaterForce, 3);
                total.KagoResistingMoment = MathUtils.RoundOff(result.EachRow[i].KagoWeight.InWaterMoment + result.EachRow[i].KagoWeight.OnWaterMoment, 3);
                total.KagoXArm = MathUtils.RoundOff(total.KagoResistingMoment / total.KagoVerticalForce, 3);

                total.TotalVerticalForce = total.KagoVerticalForce;
                total.TotalResistingMoment = total.KagoResistingMoment;

                if (values.ConsidersEarthPressure)
                {
                    // The design earth pressure is the largest trial thrust for this row.
                    total.SoilVerticalForce = MathUtils.RoundOff(result.EachRow[i].Doatsu.MaxDoatsu().Pv, 3);
                    total.SoilHorizontalForce = MathUtils.RoundOff(result.EachRow[i].Doatsu.MaxDoatsu().Ph, 3);
                    total.SoilXArm = MathUtils.RoundOff(result.EachRow[i].Doatsu.XArm, 3);
                    total.SoilYArm = MathUtils.RoundOff(result.EachRow[i].Doatsu.YArm, 3);
                    // Pv resists at XArm and Ph overturns at YArm. Both arms come from the row's
                    // trial wedge data.
                    total.SoilResistingMoment = MathUtils.RoundOff(total.SoilVerticalForce * total.SoilXArm, 3);
                    total.SoilOverturningMoment = MathUtils.RoundOff(total.SoilHorizontalForce * total.SoilYArm, 3);

                    total.TotalVerticalForce = MathUtils.RoundOff(total.TotalVerticalForce + total.SoilVerticalForce, 3);
                    total.TotalResistingMoment = MathUtils.RoundOff(total.TotalResistingMoment + total.SoilResistingMoment, 3);
                    total.TotalHorizontalForce = MathUtils.RoundOff(total.TotalHorizontalForce + total.SoilHorizontalForce, 3);
                    total.TotalOverturningMoment = MathUtils.RoundOff(total.TotalOverturningMoment + total.SoilOverturningMoment, 3);
                }
                if (values.ConsidersWaterPressure)
                {
                    // Each water pressure part is added only when its total was set.
                    if (result.EachRow[i].WaterPressure.TotalVerticalForce != null)
                    {
                        total.WaterVerticalForce = MathUtils.RoundOff(result.EachRow[i].WaterPressure.TotalVerticalForce.Value, 3);
                        total.WaterResistingMoment = MathUtils.RoundOff(result.EachRow[i].WaterPressure.TotalResistingMoment.Value, 3);

                        total.TotalVerticalForce = MathUtils.RoundOff(total.TotalVerticalForce + total.WaterVerticalForce.Value, 3);
                        total.TotalResistingMoment = MathUtils.RoundOff(total.TotalResistingMoment + total.WaterResistingMoment.Value, 3);
                    }
                    if (result.EachRow[i].WaterPressure.TotalHorizontalForce != null)
                    {
                        total.WaterHorizontalForce = MathUtils.RoundOff(result.EachRow[i].WaterPressure.TotalHorizontalForce.Value, 3);
                        total.WaterOverturningMoment = MathUtils.RoundOff(result.EachRow[i].WaterPressure.TotalOverturningMoment.Value, 3);

                        total.TotalHorizontalForce = MathUtils.RoundOff(total.TotalHorizontalForce + total.WaterHorizontalForce.Value, 3);
                        total.TotalOverturningMoment = MathUtils.RoundOff(total.TotalOverturningMoment + total.WaterOverturningMoment.Value, 3);
                    }
                }
                if (values.ConsidersFruid)
                {
                    total.FluidHorizontalForce = MathUtils.RoundOff(result.EachRow[i].Fluid.TotalForce.Value, 3);
                    total.FluidOverturningMoment = MathUtils.RoundOff(result.EachRow[i].Fluid.TotalOverturningMoment.Value, 3);

                    total.TotalHorizontalForce = MathUtils.RoundOff(total.TotalHorizontalForce + total.FluidHorizontalForce.Value, 3);
                    total.TotalOverturningMoment = MathUtils.RoundOff(total.TotalOverturningMoment + total.FluidOverturningMoment.Value, 3);
                }

                result.EachRow[i].Total = (TotalLoadData)total.DeepCopy();
                result.EachRow[i].D = MathUtils.RoundOff((result.EachRow[i].Total.TotalResistingMoment - result.EachRow[i].Total.TotalOverturningMoment) / result.EachRow[i].Total.TotalVerticalForce, 3);
                // Manual rows use their own width RowN[i]·B, and Quadrangle uses B2. Example:
                // width 2 and D = 0.8 give E = 0.2.
                result.EachRow[i].E = values.KagoMethod == KagoMethodType.Quadrangle ? 
                    MathUtils.RoundOff(values.B2 / 2 - result.EachRow[i].D, 3) : MathUtils.RoundOff(values.RowN[i] * values.B / 2 - result.EachRow[i].D, 3);
            }
        }
        /// <summary>
        /// 圧縮力の計算
        /// </summary>
        /// <param name="values"></param>
        /// <param name="result"></param>
        private void CalcCompressive(FutonKagoApplicationData values, FutonKagoApplicationResultData result)
        {
            // safe stays 0 for any reference not handled below.
            double safe = 0;
            switch (values.CompressiveEvaluateMethod)
            {
                case ReferencesBookType.Donou:
                    // Under Donou the compressive stress is taken at the second row: all load from
                    // row 1 upward over that row's width. A single-row wall gives 0.
                    result.Compressive.Pm = result.EachRow.Count >= 2 ?
                        MathUtils.RoundOff(result.EachRow[1].Total.TotalVerticalForce / (values.RowN[1] * values.B), 3) : 0;
                    safe = values.CompressiveSafetyFactor;
                    break;
                case ReferencesBookType.Rubblenet:
                    // Rubblenet takes all load on the bottom row over the base width B2.
                    result.Compressive.Pm =
                        MathUtils.RoundOff(result.EachRow[0].Total.TotalVerticalForce / values.B2, 3);
                    safe = values.CompressiveSafetyFactor;
                    break;
            }
            // A zero stress gives an infinite safety factor rather than dividing by zero.
            if (result.Compressive.Pm != 0)
            {
                // Safety factors are floored, never rounded up, to three decimals.
                result.Compressive.Fs = MathUtils.Floor(values.Po / result.Compressive.Pm, 0.001d);
            }
            else
            {
                result.Compressive.Fs = double.PositiveInfinity;
            }
            // Example: Po = 300 and Pm = 100 give Fs = 3.000.
            result.Compressive.Safe = result.Compressive.Fs >= safe;
        }
        /// <summary>
        /// Checks overturning for each row. Manual walls check every row with its own width
        /// RowN[i]·B, and Quadrangle checks only row 0 with B2. OverturningEvaluateMethod chooses
        /// the reference whose criterion is applied.
        /// </summary>
        private void CalcOverturning(FutonKagoApplicationData values, FutonKagoApplicationResultData result)
        {
            int loopCount = 1;
            int i;
            if (values.KagoMethod == KagoMethodType.Manual)
            {
                loopCount = values.N;

                for (i = 0; i < loopCount; i++)
                {
                    result.EachRow[i].B = MathUtils.RoundOff(values.B * values.RowN[i], 3);
                }
            }
            else
            {
                result.EachRow[0].B = MathUtils.RoundOff(values.B2, 3);
            }

            switch(values.OverturningEvaluateMethod)
            {
                case ReferencesBookType.Dourodokou:
                    for (i = 0; i < loopCount; i++)
                    {
                        // For a back-leaning section the resultant must lie in the middle third
                        // (|e| ≤ B/6). For an overhanging section it must lie beyond half the base
                        // measured from the toe.
                        if (result.EachRow[i].Alpha >= 0)
                        {
                            // Example: B = 2 and E = 0.3 give a tolerance of 0.333, so the check
                            // passes.
                            result.EachRow[i].Overturning.DorE = System.Math.Abs(result.EachRow[i].E);
                            result.EachRow[i].Overturning.ToleranceDorE = result.EachRow[i].B / 6;
                            result.EachRow[i].Overturning.SafeDorE = result.EachRow[i].Overturning.DorE <=
                                result.EachRow[i].Overturning.ToleranceDorE;
                        }
                        else
                        {
                            // Example: B = 2 requires D to exceed 1.0.
                            result.EachRow[i].Overturning.DorE = result.EachRow[i].D;
                            result.EachRow[i].Overturning.ToleranceDorE = result.EachRow[i].B / 2;
                            result.EachRow[i].Overturning.SafeDorE = result.EachRow[i].Overturning.DorE >
                                result.EachRow[i].Overturning.ToleranceDorE;
                        }
                        result.EachRow[i].Overturning.Safe = result.EachRow[i].Overturning.SafeDorE;
                    }
                    break;
                case ReferencesBookType.Jakago:
                    for (i = 0; i < loopCount; i++)
                    {
                        // The factor is the resisting moment over the absolute overturning moment,
                        // floored to three decimals. Example: 30 over 10 gives 3.000.
                        double overturningMoment = System.Math.Abs(result.EachRow[i].Total.TotalOverturningMoment);
                        // A zero overturning moment gives an infinite factor whose sign follows
                        // the resisting moment.
                        if (overturningMoment != 0)
                        {
                            result.EachRow[i].Overturning.Fs = MathUtils.Floor(
                                result.EachRow[i].Total.TotalResistingMoment / overturningMoment,
                                0.001);
                        }
                        else if (result.EachRow[i].Total.TotalResistingMoment >= 0)
                        {
                            result.EachRow[i].Overturning.Fs = double.PositiveInfinity;
                        }
                        else
                        {
                            result.EachRow[i].Overturning.Fs = double.NegativeInfinity;
                        }
                        result.EachRow[i].Overturning.SafeFs = result.EachRow[i].Overturning.Fs >= values.OverturningSafetyFactor;
                        // Gravity compares |E|. Other wall types compare the signed E, so a
                        // negative E always meets the B/6 limit.
                        result.EachRow[i].Overturning.DorE = values.RetainingWall == RetainingWallType.Gravity ?
                            System.Math.Abs(result.EachRow[i].E) : result.EachRow[i].E;
                        result.EachRow[i].Overturning.ToleranceDorE = result.EachRow[i].B / 6;
                        result.EachRow[i].Overturning.SafeDorE = result.EachRow[i].Overturning.DorE <=
                            result.EachRow[i].Overturning.ToleranceDorE;
                        result.EachRow[i].Overturning.Safe = result.EachRow[i].Overturning.SafeFs &&
                            result.EachRow[i].Overturning.SafeDorE;
                    }
                    break;
                case ReferencesBookType.Donou:
                case ReferencesBookType.Rubblenet:

                    for (i = 0; i < loopCount; i++)
                    {
                        // Only a gravity wall without earth pressure compares |E|. All other cases
                        // compare the signed E.
                        result.EachRow[i].Overturning.DorE = (values.RetainingWall == RetainingWallType.Gravity && (!values.ConsidersEarthPressure)) ?
                            System.Math.Abs(result.EachRow[i].E) : result.EachRow[i].E;
                        // These references allow the resultant within the middle two thirds (e ≤
                        // B/3).
                        result.EachRow[i].Overturning.ToleranceDorE = result.EachRow[i].B / 3;
                        result.EachRow[i].Overturning.SafeDorE = result.EachRow[i].Overturning.DorE <=
                            result.EachRow[i].Overturning.ToleranceDorE;
                        result.EachRow[i].Overturning.Safe = result.EachRow[i].Overturning.SafeDorE;
                    }
                    break;
            }
        }
        /// <summary>
        /// 滑動に関する計算
        /// </summary>
        private void CalcSliding(FutonKagoApplicationData values, FutonKagoApplicationResultData result)
        {
            // Quadrangle checks the base only. Manual checks every row, with the base row on the
            // ground and each upper row on the row below it.
            switch(values.KagoMethod)
            {
                case KagoMethodType.Quadrangle:
                    result.EachRow[0].Sliding.My = values.My3;

                    // Example: V = 100, μ = 0.6, Ct = 0 and |H| = 40 give Fs = 1.500.
                    double totalHorizontalForce = System.Math.Abs(result.EachRow[0].Total.TotalHorizontalForce);
                    if (totalHorizontalForce != 0)
                    {
                        // Sliding factor = (V·μ + c·width) / |H|, floored to three decimals.
                        result.EachRow[0].Sliding.Fs = MathUtils.Floor((result.EachRow[0].Total.TotalVerticalForce * result.EachRow[0].Sliding.My +
                        values.Ct * values.B2) /
                        totalHorizontalForce, 0.001);
                    }
                    else if (result.EachRow[0].Total.TotalVerticalForce * result.EachRow[0].Sliding.My + values.Ct * values.B2 >= 0)
                    {
                        // A zero horizontal force gives an infinite factor whose sign follows the
                        // resisting force.
                        result.EachRow[0].Sliding.Fs = double.PositiveInfinity;
                    }
                    else
                    {
                        result.EachRow[0].Sliding.Fs = double.NegativeInfinity;
                    }
                    result.EachRow[0].Sliding.Safe = result.EachRow[0].Sliding.Fs >= values.SlidingSafetyFactor;
                    break;
                case KagoMethodType.Manual:
                    for (int row = 0; row < values.N; row++)
                    {
                        // area is the row's base width, over which the friction mix is averaged.
                        double area = values.RowN[row] * values.B;
                        if (row == 0)
                        {
                            result.EachRow[row].Sliding.My = values.My3;
                            result.EachRow[row].Sliding.C = values.Ct;
                        }
                        else
                        {
                            // Upper rows rest partly on the row below and partly beyond it. L1 is
                            // the overlap between the two rows and L2 how far this row projects
                            // behind the lower row. μ is their length-weighted mix. Example: width
                            // 2, L1 = 1.5 with My1 = 0.6 and L2 = 0.5 with My2 = 0.4 give 0.55.
                            int bottomRowN = 0;
                            int topRowN = 0;
                            int bottomLast = 0;
                            int topLast = 0;
                            // bottomRowN ends as the index of this row's first block, and topRowN
                            // as the index of the row below's first block.
                            for (int i = 0; i < row; i++)
                            {
                                bottomRowN += values.RowN[i];
                            }
                            for (int i = 0; i < row - 1; i++)
                            {
                                topRowN += values.RowN[i];
                            }
                            // bottomLast and topLast are the last blocks of these two rows.
                            bottomLast = bottomRowN + values.RowN[row] - 1;
                            topLast = topRowN + values.RowN[row - 1] - 1;

                            // Example: this row spanning x 0.5 to 2.5 over a row spanning 0 to 2
                            // gives L1 = 1.5 and L2 = 0.5.
                            result.EachRow[row].Sliding.L1 = MathUtils.RoundOff(System.Math.Min(result.KagoPlacementPolygons[bottomLast][3].X, result.KagoPlacementPolygons[topLast][3].X) -
                                System.Math.Max(result.KagoPlacementPolygons[bottomRowN][0].X, result.KagoPlacementPolygons[topRowN][0].X), 3);

                            result.EachRow[row].Sliding.L2 = MathUtils.RoundOff(System.Math.Max(result.KagoPlacementPolygons[bottomLast][3].X - result.KagoPlacementPolygons[topLast][3].X, 0), 3);

                            result.EachRow[row].Sliding.MyEp = MathUtils.RoundOff(
                                (result.EachRow[row].Sliding.L1 * values.My1 + result.EachRow[row].Sliding.L2 * values.My2) / area, 3);

                            // 強度算出値
                            result.EachRow[row].Sliding.My = result.EachRow[row].Sliding.MyEp;

                            // Only the base row uses the ground cohesion Ct. Joints between rows
                            // use C.
                            result.EachRow[row].Sliding.C = values.C;
                        }
                        double horizontal = System.Math.Abs(result.EachRow[row].Total.TotalHorizontalForce);
                        if (horizontal != 0)
                        {
                            // Cohesion acts over the row width B·RowN[row].
                            result.EachRow[row].Sliding.Fs = MathUtils.Floor((result.EachRow[row].Total.TotalVerticalForce * result.EachRow[row].Sliding.My +
                                result.EachRow[row].Sliding.C * values.B * values.RowN[row]) / horizontal, 0.001);
                        }
                        else if (result.EachRow[row].Total.TotalVerticalForce * result.EachRow[row].Sliding.My + result.EachRow[row].Sliding.C * values.B * values.RowN[row] >= 0)
                        {
                            result.EachRow[row].Sliding.Fs = double.PositiveInfinity;
                        }
                        else
                        {
                            result.EachRow[row].Sliding.Fs = double.NegativeInfinity;
                        }
                        result.EachRow[row].Sliding.Safe = result.EachRow[row].Sliding.Fs >= values.SlidingSafetyFactor;
                    }
                    break;
            }
        }
        /// <summary>
        /// Checks bearing at the base row. Dourodokou and Jakago compare the peak contact pressure
        /// with SmallQa. Donou and Rubblenet compare LargeQa with the uniform pressure through a
        /// safety factor.
        /// </summary>
        private void CalcBearing(FutonKagoApplicationData values, FutonKagoApplicationResultData result)
        {
            // Bearing is checked only at the base row.
            double n = result.EachRow[0].Total.TotalVerticalForce;
            double totalResistingMoment = result.EachRow[0].Total.TotalResistingMoment;
            double totalOverturningMoment = result.EachRow[0].Total.TotalOverturningMoment;
            double e = result.EachRow[0].E;
            double d = result.EachRow[0].D;

            switch(values.BearingCapacityEvaluateMethod)
            {
                case ReferencesBookType.Dourodokou:
                    double xLength = values.B2;

                    if (result.EachRow[0].Alpha < 0)    // 台形
                    {
                        // Trapezoidal distribution when the resultant lies in the middle third:
                        // N/B·(1 ± 6e/B). Example: N = 100, B = 2 and e = 0.2 give 80 and 20.
                        if (xLength / 3 <= d && d <= xLength / 2)
                        {
                            result.Bearing.q1 = MathUtils.Ceiling((n / xLength) * (1 + 6 * e / xLength), 0.001);
                            result.Bearing.q2 = MathUtils.Ceiling((n / xLength) * (1 - 6 * e / xLength), 0.001);
                            result.Bearing.QMax = System.Math.Max(result.Bearing.q1, result.Bearing.q2);
                        }
                        else if (d < xLength / 3)
                        {
                            // Resultant near the toe: triangular distribution 2N/(3d).
                            result.Bearing.QMax = MathUtils.Ceiling(2 * n / (3 * d), 0.001);
                        }
                        else
                        {
                            // alpha is the absolute face angle in radians.
                            double alpha = System.Math.Abs(MathUtils.ToRadians(result.EachRow[0].Alpha));
                            // A resultant within KapaD·B of the toe puts no load on the inclined
                            // face.
                            if (d <= values.KapaD * xLength)
                            {
                                result.Bearing.Qt = 0;
                            }
                            else
                            {
                                // Beyond half the base on an overhanging section the load is split
                                // between the base and the inclined face of length H1/cos(α).
                                result.Bearing.L = MathUtils.RoundOff(values.H1 / System.Math.Cos(alpha), 3);
                                result.Bearing.Qt = MathUtils.RoundOff(
                                    (totalResistingMoment - totalOverturningMoment - (values.KapaD * xLength * n)) /
                                    ((xLength * System.Math.Sin(alpha) * (1 - values.KapaD)) + (result.Bearing.L * (1 - values.KapaL / 3))), 3);
                            }
                            // Qv is the vertical force left for the base after the face takes
                            // Qt·sin(alpha).
                            result.Bearing.Qv = MathUtils.RoundOff(n - result.Bearing.Qt * System.Math.Sin(alpha), 3);
                            result.Bearing.Qv1 = MathUtils.Ceiling(2 * result.Bearing.Qv * (2 - 3 * values.KapaD) / values.B2, 0.001);
                            result.Bearing.Qv2 = MathUtils.Ceiling(2 * result.Bearing.Qv * (3 * values.KapaD - 1) / values.B2, 0.001);
                            result.Bearing.QMax = System.Math.Max(result.Bearing.Qv1, result.Bearing.Qv2);
                        }
                    }
                    else    // 矩形
                    {
                        // The rectangular case uses a middle band from B/3 to 2B/3.
                        if (xLength / 3 <= d && d <= 2 * xLength / 3)
                        {
                            result.Bearing.q1 = MathUtils.Ceiling(n / xLength * (1 + 6 * e / xLength), 0.001);
                            result.Bearing.q2 = MathUtils.Ceiling(n / xLength * (1 - 6 * e / xLength), 0.001);
                            result.Bearing.QMax = System.Math.Max(result.Bearing.q1, result.Bearing.q2);
                        }
                        else if (d < xLength / 3)
                        {
                            // Example: N = 100 and d = 0.5 give 2·100/1.5 ≈ 133.334, rounded up.
                            result.Bearing.QMax = MathUtils.Ceiling(2 * n / (3 * d), 0.001);
                        }
                        else
                        {
                            // Resultant near the heel: triangular distribution measured from the
                            // heel.
                            result.Bearing.QMax = MathUtils.Ceiling(2 * n / (3 * (xLength - d)), 0.001);
                        }
                    }
                    // Bearing passes when the peak pressure does not exceed SmallQa.
                    result.Bearing.Safe = result.Bearing.QMax <= values.SmallQa;
                    break;
                case ReferencesBookType.Jakago:
                    double xLength2 = values.B2;

                    // Example: outside the middle third, N = 100 and B2 = 2 give QMax = 100.
                    if (System.Math.Abs(e) <= values.B2 / 6)
                    {
                        result.Bearing.q1 = MathUtils.Ceiling((n / xLength2) * (1 + 6 * e / xLength2), 0.001);
                        result.Bearing.q2 = MathUtils.Ceiling((n / xLength2) * (1 - 6 * e / xLength2), 0.001);
                        result.Bearing.QMax = System.Math.Max(result.Bearing.q1, result.Bearing.q2);
                    }
                    else
                    {
                        // Outside the middle third this reference uses 2N/B.
                        result.Bearing.QMax = MathUtils.Ceiling(2 * n / xLength2, 0.001);
                    }
                    result.Bearing.Safe = result.Bearing.QMax <= values.SmallQa;
                    break;
                case ReferencesBookType.Donou:
                case ReferencesBookType.Rubblenet:
                    double sf = values.BearingSafetyFactor;
                    // Example: N = 100, B2 = 2 and LargeQa = 300 give QMax = 50 and Fs = 6.
                    result.Bearing.QMax = MathUtils.Ceiling(n / values.B2, 0.001);
                    if (result.Bearing.QMax != 0)
                    {
                        result.Bearing.Fs = MathUtils.Floor(values.LargeQa / result.Bearing.QMax, 0.001d);
                    }
                    else
                    {
                        result.Bearing.Fs = double.PositiveInfinity;
                    }
                    result.Bearing.Safe = result.Bearing.Fs >= sf;
                    break;
            }
        }
        /// <summary>
        /// Tractive force check. The required stone size is V² / ((6 + 5.75·log10(h / 2.5Dm))² ·
        /// TauD · s · g) for the front (Dm1) and back (Dm2) flows, and Dm must be at least each.
        /// Example: h = 2.5·Dm makes the log term 0, so the bracket is 6 and its square 36.
        /// </summary>
        private void CalcTractive(FutonKagoApplicationData values, FutonKagoApplicationResultData result)
        {
            double hd = values.Hd;
            double s = values.s;
            double g = values.g;

            double dm1;
            // No front water height gives Dm1 = 0.
            if (hd <= 0)
            {
                result.Tractive.Dm1 = 0;
            }
            else
            {
                // Example: hd = 25·Dm makes log10 equal 1, so the bracket is 11.75 and its square
                // 138.0625.
                double value = 6 + 5.75 * System.Math.Log10((hd / (2.5 * values.Dm)));
                dm1 = value * value * values.TauD * s * g;
                result.Tractive.Dm1 = dm1 != 0 ? MathUtils.Ceiling((values.Vd1 * values.Vd1) / dm1, 0.001) : double.PositiveInfinity;
            }

            // When earth pressure is considered and water stands behind the wall, only the front
            // is checked, and Dm2 is cleared.
            if (values.ConsidersEarthPressure)
            {
                // Back water exists when the shield level is above Df or, without a shield, when
                // Hd is not 0.
                if ((values.ConsidersWaterShield && values.H2 > values.Df) || (!values.ConsidersWaterShield && values.Hd != 0))
                {
                    result.Tractive.Safe = values.Dm >= result.Tractive.Dm1;
                    result.Tractive.Dm2 = null;
                    return;
                }
            }

            // The back flow height is H2 above Df with a shield, and Hd otherwise.
            double hd2 = values.ConsidersWaterShield ? MathUtils.RoundOff(values.H2 - values.Df, 3) : values.Hd;

            double value2 = 6 + 5.75 * System.Math.Log10((hd2 / (2.5 * values.Dm)));
            double dm2 = value2 * value2 * values.TauD * s * g;

            // No water behind means no back check, so Dm2 is cleared.
            if (hd2 <= 0)
            {
                result.Tractive.Dm2 = null;
                result.Tractive.Safe = values.Dm >= result.Tractive.Dm1;
                return;
            }
            else
            {
                result.Tractive.Dm2 = dm2 != 0 ? MathUtils.Ceiling((values.Vd2 * values.Vd2) / dm2, 0.001) : double.PositiveInfinity;
            }
            // Dm2 is non-null here, so a back check is always included.
            result.Tractive.Safe = values.Dm >= result.Tractive.Dm1 && result.Tractive.Dm2 != null && values.Dm >= result.Tractive.Dm2;
        }

        /// <summary>
        /// Multiplied by the per-bag weight to give m3PerKago when AutoCalculateBagMaterialVolume
        /// is on.
        /// </summary>
        public const double BagMaterialVolumePerTon = 0.625; // (m³/t)

        /// <summary>
        /// かご1つあたりの重量
        /// </summary>
        /// <param name="appData"></param>
        /// <returns></returns>
        public static double GetWeightPerBlock(FutonKagoApplicationData appData)
        {
            // This is the same expression SetCadMaterialTable uses for the per-bag weight.
            return appData.B * appData.H * appData.L * appData.GammaC / 10;
        }

        /// <summary>
        /// Fills the material quantity fields for the drawings. Counts are per 10 m of wall length,
        /// hence the factors of 10. This may set L, so it runs before weights use L.
        /// </summary>
        public void SetCadMaterialTable(FutonKagoApplicationData values, FutonKagoApplicationResultData result)
        {
            if (values.AutoCalculateBagMaterialVolume)
            {
                // Example: B = H = L = 1 and GammaC = 18 give 1.8, and 0.625·1.8 = 1.125.
                double weightPerBag = values.B * values.H * values.L * values.GammaC / 10;
                values.m3PerKago = MathUtils.RoundOff(BagMaterialVolumePerTon * weightPerBag, 3);
            }
            // Manual walls get block counts from RowN. Quadrangle walls get only a contents volume
            // from the trapezoid area.
            if (values.KagoMethod == KagoMethodType.Manual)    // 複数段が前提のかご工は書き換えが必要
            {
                if (values.AutoCalculateL && values.ReferenceBook != ReferencesBookType.Jakago)
                {
                    // Except for Jakago, an automatic L makes the block square in plan.
                    values.L = values.B;
                }
                // Dimensions are shown in millimetres. Example: H = 0.5 gives "H500".
                values.kagoStandardName = "H" + (values.H * 1000).ToString() + "×B" + (values.B * 1000).ToString() + "×L" + (values.L * 1000).ToString();
                double kagoNumber = 0;
                switch (values.ReferenceBook)
                {
                    case ReferencesBookType.Jakago:// 杭状になるためLを無視する
                        // Jakago counts blocks without using L. Example: a RowN sum of 9 gives 90.
                        kagoNumber = values.RowN.Sum() * 10;
                        break;
                    case ReferencesBookType.Dourodokou:
                    case ReferencesBookType.Donou:
                    case ReferencesBookType.Rubblenet:
                        if (!values.AddBottomBlock)
                        {
                            // Blocks per 10 m, with one extra row when a bottom block is added.
                            // Example: RowN sum 9 and L = 1 give 90.0.
                            kagoNumber = MathUtils.RoundOff(values.RowN.Sum() * 10 / values.L, 1);
                        }
                        else
                        {
                            kagoNumber = MathUtils.RoundOff((values.RowN.Sum() + 1) * 10 / values.L, 1);
                        }
                        break;
                }
                // The count is shown with one decimal.
                values.kagoNumber = kagoNumber.ToString("0.0");

                // 中詰め材の体積

                if (values.ReferenceBook == ReferencesBookType.Rubblenet)
                {
                    // Example: 90 blocks and m3PerKago = 1.125 give 101.250.
                    values.kagoContentsNumber = MathUtils.RoundOff(kagoNumber * values.m3PerKago, 3).ToString("0.000");
                }
                else if (values.ReferenceBook == ReferencesBookType.Jakago)
                {
                    // TumeK comes from the Jakago settings of a new TankaSetting.
                    TankaSetting tankaSetting = new TankaSetting();
                    BugaJakago jakago = tankaSetting.Jakago;

                    double hbsz = values.H * values.B;

                    int N = values.RowN.Sum() * 10;
                    // Example: H = 0.5, B = 1, N = 90 and TumeK = 0.1 give 0.5·90·1.1 = 49.5.
                    double V = MathUtils.RoundOff(hbsz * N * (1 + jakago.TumeK), 3);
                    values.kagoContentsNumber = string.Format("{0:0.000}", V);
                }
                else
                {
                    if (!values.AddBottomBlock)
                    {
                        // The volume is rounded to one decimal and printed with three. Example: a
                        // RowN sum of 9, H = 0.5 and B = 1 give "45.000".
                        values.kagoContentsNumber = MathUtils.RoundOff(values.RowN.Sum() * values.H * values.B * 10, 1).ToString("0.000");

                    }
                    else
                    {
                        values.kagoContentsNumber = MathUtils.RoundOff((values.RowN.Sum() + 1) * values.H * values.B * 10, 1).ToString("0.000");
                    }
                }

            }
            else
            {
                // Example: B1 = 1, B2 = 3 and H1 = 2 give (4·2/2)·10 = 40.000.
                values.kagoContentsNumber = MathUtils.RoundOff(((values.B1 + values.B2) * values.H1 / 2) * 10, 3).ToString("0.000");
            }

            switch (values.ReferenceBook)
            {
                case ReferencesBookType.Donou:
                case ReferencesBookType.Rubblenet:
                    // Parses the strings formatted above, which only the Manual method formats.
                    if (values.KagoMethod == KagoMethodType.Manual)
                    {
                        // Example: contents "45.000" over a count of "90.0" give 0.500 m³ per bag.
                        values.kagoContentsNotes = "1袋当りの中詰め材の体積 : " + (double.Parse(values.kagoContentsNumber) / double.Parse(values.kagoNumber)).ToString("0.000") + " (m³)";
                    }
                    else
                    {
                        values.kagoContentsNotes = "";
                    }
                    break;
                case ReferencesBookType.Jakago:
                    values.kagoContentsNotes = "1m当り(1ブロック分)の中詰め材の体積 : " + (values.B * values.H).ToString("0.000") + " (m³/m)";
                    break;
                case ReferencesBookType.Dourodokou:
                    values.kagoContentsNotes = "";
                    break;
            }

            if (values.ConsidersWaterShield)
            {
                // Example: N = 3, H = 0.5, N1 = 0.5 and no extension give (1.5 + 0.5)·10 = "20.0".
                if (values.RetainingWall != RetainingWallType.Free)
                {
                    // Sheet length covers the stacked height plus the setbacks of the rows above
                    // the base, plus the extension, per 10 m.
                    values.sheetNumber = ((values.N * values.H + (values.N - 1) * values.H * values.N1 + values.SheetExtendedLength) * 10).ToString("0.0");
                }
                else
                {
                    // 最下段以外の最前部と最背部の差リストを作成し、前進と後進で正負の判断をする
                    double work = 0;
                    int nowC = 0;
                    int beforeC = 0;

                    for (int dan = 1; dan < values.N; dan++)
                    {
                        nowC += values.RowN[dan - 1];
                        // nowC is the first block of row dan, and beforeC the first block of the
                        // row below it.
                        beforeC = nowC - values.RowN[dan - 1];
                        // Adds each row's back corner shift relative to the row below. Rows
                        // stepping back add and rows stepping forward subtract.
                        work = MathUtils.RoundOff(work + result.KagoPlacementPolygons[nowC][3].X - result.KagoPlacementPolygons[beforeC][3].X, 3);
                    }
                    // The stacked height N·H is added after the shifts.
                    work = MathUtils.RoundOff(work + values.N * values.H, 3);

                    values.sheetNumber = ((work + values.SheetExtendedLength) * 10).ToString("0.0");
                }
                // The note is written only for a non-zero extension.
                if (values.SheetExtendedLength != 0)
                {
                    values.sheetNotes = "追加延長 : " + (values.SheetExtendedLength).ToString("0.0") + "m";
                }
            }
        }
        /// <summary>
        /// Checks the row count limits for Manual stacking. Quadrangle always passes. When several
        /// limits fail, the last message is the one returned.
        /// </summary>
        public static bool GetCalculatableBlockPlacement(FutonKagoApplicationData data, out string errorMessage)
        {
            bool result = true;
            errorMessage = "";

            // Only Manual stacking has row limits.
            if (data.KagoMethod != KagoMethodType.Manual)
            {
                return true;
            }

            // Example: N = 12 under Donou fails the ten-row limit, and N = 1 fails the two-row
            // minimum under every reference.
            if (data.N < 2)
            {
                // 2段未満の時
                errorMessage = "かごの段数を2段以上にして下さい。";
                result = false;
            }
            if (data.ReferenceBook == ReferencesBookType.Donou)
            {
                if (10 < data.N)
                {
                    // 10段を超える時
                    errorMessage = "かごの段数を10段以内にして下さい。";
                    result = false;
                }
            }
            if (data.ReferenceBook == ReferencesBookType.Rubblenet || data.ReferenceBook == ReferencesBookType.Jakago)
            {
                // 積み上げタイプのかご
                if (20 < data.N)
                {
                    // 20段を超える時
                    errorMessage = "かごの段数を20段以内にして下さい。";
                    result = false;
                }
            }
            return result;
        }
    }
}
