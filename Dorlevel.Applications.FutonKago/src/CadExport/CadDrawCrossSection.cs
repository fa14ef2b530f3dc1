/*
 * Lays out and draws a dimensioned cross-section into a Cr5gen drawing: a retaining wall built
 * from block rectangles or drawn as a plain parallelogram or trapezoid, the ground behind it, the
 * ground and water levels in front of it, and a title. CalcSize stores the input data, resets the
 * origin to zero and measures the drawing by combining the wall outline with the right-hand ground
 * profile. Draw calls CalcSize first, then sets the real origin and line types and draws the wall,
 * the ground on each side and both water lines. Every geometry helper branches on KagoMethod
 * (Quadrangle or Manual) and RetainingWall (Gravity, Leaning, and for Manual also Free), and
 * returns false or draws nothing for any other pair. The helpers share the data, the origin and
 * the dimension-line height through fields, so every X and Y they compute already includes the
 * origin.
 */
using System;
using System.Linq;
using Dorlevel.Geometry;
using Dorlevel.Cad;
using Dorlevel.Applications.FutonKago.Data;

namespace Dorlevel.Applications.FutonKago.CadExport
{
    /// <summary>
    /// Holds the inputs and the origin between calls; CalcSize and Draw reassign them on each call,
    /// so one instance can be reused for another section.
    /// </summary>
    public class CadDrawCrossSection
    {
        /// <summary>
        /// Offset between a measured edge and its dimension line; callers scale it or flip its
        /// sign, as in -DIMLINE_LEN for the bottom widths and DIMLINE_LEN * 0.4 = 0.6 for the front
        /// ground depth.
        /// </summary>
        public const double DIMLINE_LEN = 1.5;
        public const double DIMLINE_H_LEN = 1.0;
        public const double DIMLINE_LEFTV_DIM = 0.4;
        /// <summary>
        /// How far the base ground line and the front ground and water lines reach left of the
        /// origin, which is the wall's bottom-left corner.
        /// </summary>
        public const double LEFT_GROUND_LEN = 0.5;
        /// <summary>
        /// Passed as the digit-count argument to every dimension call in this class.
        /// </summary>
        public const int DEGITNUM = 0;
        /// <summary>
        /// Label text size; cnvSizeFromMeter(STRSIZE) is also the gap between a block leader line
        /// and the standard name under it.
        /// </summary>
        public const double STRSIZE = 3.0;
        public const double TITLESTRSIZE = 6.0;
        /// <summary>
        /// Gap between the top dimension level (origin Y + height + 1.0) and the bottom of the
        /// title text.
        /// </summary>
        public const double TITLEUNDERSPACE = 1.0;
        private FutonKagoApplicationData m_data;  /// <summary>計算条件、計算結果を格納するインスタンス</summary>
        private FutonKagoApplicationResultData m_resultData;  /// <summary>計算条件、計算結果を格納するインスタンス</summary>
        /// <summary>
        /// Drawing target; only Draw sets it, so the draw helpers can run only through Draw.
        /// </summary>
        private Dorlevel.Cad.Cr5gen m_gcr5;
        /// <summary>
        /// Origin of the section; CalcSize sets it to zero so that sizes come out relative, and
        /// Draw then sets it to the caller's position.
        /// </summary>
        private double m_ox;
        private double m_oy;
        /// <summary>
        /// Line type for each LineType value; every layer switch indexes it with the matching enum,
        /// so it needs an entry for each LineType used here.
        /// </summary>
        private short[] m_linetype;
        /// <summary>
        /// Y of the horizontal dimension lines above the section, 1.0 above the drawing's full
        /// height; all top widths use it so they line up.
        /// </summary>
        private double workDimLineH;
        /// <summary>
        /// Draw does not assign this public field, so the caller sets it; cnvSizeFromMeter and the
        /// grade-label offsets multiply by it, and at its initial 0 both give 0.
        /// </summary>
        public double m_scale;

        /// <summary>
        /// Leaves every field empty; CalcSize or Draw supplies the data before any geometry is
        /// computed.
        /// </summary>
        public CadDrawCrossSection()
        {
            m_data = null;
            m_resultData = null;
            m_gcr5 = null;
            m_ox = 0.0;
            m_oy = 0.0;
            m_linetype = null;
            workDimLineH = 0.0;
            m_scale = 0.0;
        }
        /// <summary>
        /// Returns the drawing's width and height with the origin at zero; false when data is null
        /// or the method and wall type match no branch. Height is the wall height, or the back
        /// ground level plus H0 with earth pressure; width is the right end of the ground. Example:
        /// a Quadrangle gravity wall with H1 = 3, N1 = 0.3 and B1 = 0.5, without earth pressure,
        /// gives width 1.4 + 1.5 = 2.9 and height 3.
        /// </summary>
        public bool CalcSize(ref double width, ref double height, Data.FutonKagoApplicationData data, Data.FutonKagoApplicationResultData resultData)
        {
            m_data = data;
            m_resultData = resultData;

            // The origin is zeroed because every helper adds m_ox and m_oy; Draw stores the real
            // origin afterwards.
            m_ox = 0.0;
            m_oy = 0.0;

            // Only the height output is kept here; the ground width is computed again inside
            // calcGroundRight.
            double groundRightWidth = 0.0;
            if (!calcGroundRightSize(ref groundRightWidth, ref height))
                return false;
            if (!calcGroundRight(ref width))
                return false;

            // calcGroundRight returns an absolute X, so the origin is subtracted; here m_ox is 0
            // and the value stays the same.
            width = width - m_ox;

            return true;
        }
        /// <summary>
        /// CalcSize has to run first: it assigns m_resultData, which Draw does not set itself, and
        /// it zeroes the origin, which is why ox and oy are stored only afterwards. Nothing is
        /// drawn when sizing fails.
        /// </summary>
        public void Draw(Data.FutonKagoApplicationData data, Data.FutonKagoApplicationResultData resultData, Cad.Cr5gen gcr5, double ox, double oy, short[] linetype, double scale)
        {
            double w = 0.0;
            double h = 0.0;

            if (!CalcSize(ref w, ref h, data, resultData))
                return;

            m_data = data;
            m_gcr5 = gcr5;
            m_ox = ox;
            m_oy = oy;
            m_linetype = linetype;
            // Example: oy = 0 and h = 3 put the top dimension lines at Y = 4.0.
            workDimLineH = m_oy + h + 1.0;

            drawWall();
            drawGroundRightSide();
            drawGrapundLeftSide();
            drawWaterLeft();
            drawWaterRight();

            // The title goes on the frame layer, centred over the full width and TITLEUNDERSPACE
            // above the top dimension level; w = 2.9, h = 3 and origin (0, 0) place it at (1.45,
            // 5.0).
            gcr5.SetPropLayer((short)Layer.Frame);
            gcr5.SetPropLineType(m_linetype[(int)LineType.Text]);
            double titleX = m_ox + w / 2.0;
            double titleY = m_oy + h + 1.0 + TITLEUNDERSPACE;
            m_gcr5.CreateText("断面図", titleX, titleY, TITLESTRSIZE, TITLESTRSIZE, TextOffset.BottomCenter, 0, 0);
            m_gcr5.EntryShape();
        }

        /// <summary>
        /// Multiplies by m_scale / 1000; with m_scale = 100, STRSIZE 3.0 becomes 0.3.
        /// </summary>
        private double cnvSizeFromMeter(double sz)
        {
            return sz * m_scale / 1000.0;
        }
        /// <summary>
        /// Inverse of cnvSizeFromMeter: with m_scale = 100, 0.3 * 1000 / 100 gives back 3.0.
        /// </summary>
        private double cnvMeterFromSize(double meter)
        {
            return meter * 1000.0 / m_scale;
        }

        /// <summary>
        /// The flat ground beyond the wall is half the wall height, so H1 = 3 gives 1.5.
        /// </summary>
        private double rightFlatWidth()
        {
            return m_data.H1 / 2.0;
        }

        /// <summary>
        /// （計算）土留め壁の幅、高さのサイズ
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        private bool calcWallSize(ref double width, ref double height)
        {
            // Without data no size can be derived; every caller passes this false on.
            if (m_data == null)
                return false;

            // For a virtual wall, a gravity wall has a battered face on both sides, so the slope
            // run H1*N1 is counted twice. For example, H1 = 3, N1 = 0.3 and B1 = 0.5 give a width
            // of 2.3. A leaning wall counts the run once, giving 1.4.
            if (m_data.KagoMethod == KagoMethodType.Quadrangle)
            {
                RetainingWallType targetRetainingWall = m_data.RetainingWall;
                if (targetRetainingWall == RetainingWallType.Gravity)
                {
                    width = m_data.H1 * m_data.N1 * 2 + m_data.B1;
                    height = m_data.H1;
                    return true;
                }
                else if (targetRetainingWall == RetainingWallType.Leaning)
                {
                    width = m_data.H1 * m_data.N1 + m_data.B1;
                    height = m_data.H1;
                    return true;
                }
            }
            else if (m_data.KagoMethod == KagoMethodType.Manual)  // 土留め協会系、自由設計
            {
                // Manual walls are sized from block rows: the drawing code makes each block B wide
                // and H tall and stacks N rows.
                RetainingWallType targetWall = m_data.RetainingWall;

                switch (targetWall) {
                    // 傾斜式
                    case RetainingWallType.Leaning:
                        // Leaning rows are shifted sideways, so the width is the widest row extent
                        // rather than the bottom row's.
                        width = calcWallSize_BlockLeaningWidth();
                        height = m_data.H1;
                        return true;
                    // 重力式
                    case RetainingWallType.Gravity:
                        // Gravity rows lose one block per row, starting from TopN + N - 1 at the
                        // bottom; TopN = 2, N = 3 and B = 0.5 give 4 blocks and a width of 2.0.
                        int cntN = m_data.TopN + m_data.N - 1;
                        width = cntN * m_data.B;
                        height = m_data.H1;
                        return true;
                    // 自由設計
                    case RetainingWallType.Free:
                        // A free wall spans from the leftmost block to the back border line, plus
                        // the existing block width.
                        width = calcWallSize_BlockFreeWidth();
                        height = m_data.H1;
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Takes the largest right edge over all rows, row i starting i * H * N1 right of the
        /// origin. Example: H = 0.5, N1 = 0.2, B = 0.6 and RowN = {3, 2} give 1.8 for row 0 and 0.1
        /// + 1.2 = 1.3 for row 1, so 1.8. RowN needs at least N entries; N = 0 gives 0.
        /// </summary>
        private double calcWallSize_BlockLeaningWidth()
        {
            double right = 0.0;
            for (int i = 0; i < m_data.N; ++i)
            {
                double left1 = i * m_data.H * m_data.N1;
                double left2 = m_data.B * m_data.RowN[i];
                if (right < (left1 + left2))
                    right = left1 + left2;
            }
            return right;
        }

        /// <summary>
        /// wallRight and left both start at 0, so the span always includes X = 0. Example: leftmost
        /// block X -1.2, largest border X 0.8 and ExistingBlockWidth 0.4 give 1.2 + 0.8 + 0.4 =
        /// 2.4.
        /// </summary>
        private double calcWallSize_BlockFreeWidth()
        {
            double wallRight = 0.0;
            for (int i = 0; i < m_data.BackBorderLine.Count; ++i)
                wallRight = System.Math.Max(wallRight, m_data.BackBorderLine[i].X);

            double left = 0.0;
            for (int i = 0; i < m_resultData.KagoPlacementPolygons.Count; ++i)
            {
                left = System.Math.Min(left, m_resultData.KagoPlacementPolygons[i][0].X);
            }

            return System.Math.Abs(left) + wallRight + m_data.ExistingBlockWidth;
        }

        /// <summary>
        /// （計算）地盤右幅の開始位置
        /// </summary>
        /// <param name="grBaseX"></param>
        /// <param name="grBaseY"></param>
        /// <returns></returns>
        private bool calcGroundRightBase(ref double grBaseX, ref double grBaseY)
        {
            // Finds the wall's upper right corner in absolute coordinates, where the back ground
            // starts. For a Quadrangle gravity wall, width - (width - B1) / 2 equals H1 * N1 + B1:
            // H1 = 3, N1 = 0.3 and B1 = 0.5 give 2.3 - 0.9 = 1.4.
            double width = 0.0;
            double height = 0.0;

            if (!calcWallSize(ref width, ref height))
                return false;

            if (m_data.KagoMethod == KagoMethodType.Quadrangle)
            {
                RetainingWallType targetRetainingWall = m_data.RetainingWall;
                if (targetRetainingWall == RetainingWallType.Gravity)
                {
                    grBaseX = m_ox + width - (width - m_data.B1) / 2.0;  //ｍ
                    grBaseY = m_oy + height;
                    return true;
                }
                else if (targetRetainingWall == RetainingWallType.Leaning)
                {
                    grBaseX = m_ox + width;  //ｍ;
                    grBaseY = m_oy + height;
                    return true;
                }
            }
            else if (m_data.KagoMethod == KagoMethodType.Manual) // 土留め協会系、自由工法
            {
                RetainingWallType targetWall = m_data.RetainingWall;
                switch (targetWall)
                {
                    // 傾斜式
                    case RetainingWallType.Leaning:
                        grBaseX = m_ox + calcGroundRightBase_BlockLeaningRightX();
                        grBaseY = m_oy + height;
                        return true;
                    // 重力式
                    case RetainingWallType.Gravity:
                        // Gravity blocks use the same centring, with the top row of TopN blocks in
                        // the middle: TopN = 2, N = 3 and B = 0.5 give 2.0 - 0.5 = 1.5.
                        grBaseX = m_ox + width - (width - m_data.TopN * m_data.B) / 2.0;
                        grBaseY = m_oy + height;
                        return true;
                    // 自由設計
                    case RetainingWallType.Free:
                        // Free walls use the last back border point instead: its X measured from
                        // the first block's first vertex and shifted by the existing block width,
                        // and its own Y instead of the wall height. BackBorderLine must not be
                        // empty and there must be a placement polygon, or Last() and the indexer
                        // throw.
                        grBaseX = m_ox + System.Math.Abs(m_data.BackBorderLine.Last().X - m_resultData.KagoPlacementPolygons[0][0].X) + m_data.ExistingBlockWidth;
                        grBaseY = m_oy + m_data.BackBorderLine.Last().Y;
                        return true;
                }
            }
            return false;
        }

        private double calcGroundRightBase_BlockLeaningRightX()
        {
            // Right edge of the top row N - 1: its offset plus its RowN blocks. N = 2, H = 0.5, N1
            // = 0.2, B = 0.6 and RowN[1] = 2 give 0.1 + 1.2 = 1.3.
            double y = (m_data.N - 1) * m_data.H * m_data.N1;
            double x = m_data.B * m_data.RowN[m_data.N - 1];
            return y + x;
        }

        /// <summary>
        /// （計算）地盤右幅のサイズ
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        private bool calcGroundRightSize(ref double width, ref double height)
        {
            // The width runs from the base point to the right end of the ground, and the height
            // from the origin to the highest ground level.
            double wallWidth = 0.0;
            double wallHeight = 0.0;

            if (!calcWallSize(ref wallWidth, ref wallHeight))
                return false;

            Cad.PosD gr = new PosD();
            if (!calcGroundRightBase(ref gr.X, ref gr.Y))
                return false;

            // Without earth pressure the ground stays flat at the wall top and reaches at least
            // past the wall's widest point: a Quadrangle gravity wall with H1 = 3 gives max(1.5,
            // 2.3 - 1.4) = 1.5.
            if (!m_data.ConsidersEarthPressure)
            {
                width = rightFlatWidth();
                if (width < wallWidth - gr.X + m_ox)
                    width = wallWidth - gr.X + m_ox;

                height = wallHeight;

                return true;
            }

            // With earth pressure the profile runs Bt to the right of the base, rises H0 over a
            // run of H0 * N2, then stays flat for rightFlatWidth. Example: base (1.4, 3), Bt =
            // 0.5, H0 = 1 and N2 = 1.5 reach (1.9, 3), (3.4, 4) and (4.9, 4), giving width 3.5 and
            // height 4 with the origin at zero.
            Cad.PosD grb = new Cad.PosD(gr);
            grb.X += m_data.Bt;

            Cad.PosD grc = new Cad.PosD(grb);
            grc.X += m_data.H0 * m_data.N2;
            grc.Y += m_data.H0;

            Cad.PosD grd = new Cad.PosD(grc);
            grd.X += rightFlatWidth();
            // When the ground ends short of the wall's right edge, the right end is pushed to
            // that edge.
            if (grd.X < wallWidth + m_ox)
                grd.X = wallWidth + m_ox;

            width = grd.X - gr.X;
            height = grd.Y - m_oy;
            return true;
        }

        /// <summary>
        /// （計算）地盤右幅の右端位置
        /// </summary>
        /// <param name="right"></param>
        /// <returns></returns>
        private bool calcGroundRight(ref double right)
        {
            // Right end = base X + ground width, e.g. 1.4 + 3.5 = 4.9; the result is absolute, so
            // it includes m_ox.
            Cad.PosD p = new PosD();
            if (!calcGroundRightBase(ref p.X, ref p.Y))
                return false;

            double width = 0.0;
            double height = 0.0;
            if (!calcGroundRightSize(ref width, ref height))
                return false;

            right = p.X + width;
            return true;
        }

        /// <summary>
        /// Writes the front-face point at height y above the base into cross; returns false when y
        /// is negative, above the wall height, or the wall type is not handled.
        /// </summary>
        private bool calcCrossHwallLeft(Cad.PosD cross, double y)
        {
            // Rounds to three decimals before the range and row checks, so for example 1.0004 is
            // treated as 1.0.
            y = System.Math.Round(y * 1000) / 1000;

            if (y < 0.0)
                return false;

            double width = 0.0;
            double height = 0.0;
            if (!calcWallSize(ref width, ref height))
                return false;
            if (y > height)
                return false;

            cross.X = 0;
            cross.Y = m_oy + y;

            if (m_data.KagoMethod == KagoMethodType.Quadrangle)
            {
                RetainingWallType targetWall = m_data.RetainingWall;
                if (targetWall == RetainingWallType.Gravity || targetWall == RetainingWallType.Leaning)
                {
                    // Both Quadrangle shapes share the battered front face, so X grows by N1 per
                    // unit of height: y = 1 and N1 = 0.3 give 0.3.
                    cross.X = m_ox + y * m_data.N1;
                    return true;
                }
            }
            else if (m_data.KagoMethod == KagoMethodType.Manual) // 土留め協会系、自由設計
            {
                // Row index for height y; a y that falls exactly on a row boundary belongs to the
                // row below. With H = 0.5, y = 1.0 gives row 1 and y = 1.2 gives row 2.
                int blockRowN = (int)(y / m_data.H);
                if (blockRowN > 0 && y - blockRowN * m_data.H <= 0.0)
                    blockRowN--;

                RetainingWallType targetWall = m_data.RetainingWall;

                switch (targetWall)
                {
                    // 傾斜式
                    case RetainingWallType.Leaning:
                        cross.X = m_ox + blockRowN * m_data.H * m_data.N1;
                        return true;
                    // 重力式
                    case RetainingWallType.Gravity:
                        // Gravity rows step in by half a block each, so row 2 with B = 0.5 starts
                        // 0.5 right of the origin.
                        cross.X = m_ox + blockRowN * (m_data.B / 2.0);
                        return true;
                    // 自由設計
                    case RetainingWallType.Free:
                        // Counts the blocks in the rows below to find the index of this row's
                        // first placement polygon, then measures its X from polygon 0's first
                        // vertex.
                        int rowTotalNum = 0;
                        for (int i = 0; i < blockRowN; ++i)
                        {
                            rowTotalNum += m_data.RowN[i];
                        }
                        cross.X = m_ox + m_resultData.KagoPlacementPolygons[rowTotalNum][0].X - m_resultData.KagoPlacementPolygons[0][0].X;
                        return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Does the same as calcCrossHwallLeft for the back face, except that y is not rounded
        /// here.
        /// </summary>
        private bool calcCrossHwallRight(Cad.PosD cross ,double y)
        {
            if (y < 0.0)
                return false;

            double width = 0.0;
            double height = 0.0;
            if (!calcWallSize(ref width, ref height))
                return false;
            if (y > height)
                return false;

            cross.X = 0;
            cross.Y = m_oy + y;
            if (m_data.KagoMethod == KagoMethodType.Quadrangle)
            {

                // Starts from the top back corner and moves along the back face by dy, the depth
                // below the top. H1 = 3, N1 = 0.3, B1 = 0.5 and y = 1 give right = 1.4 and dy = 2,
                // so 2.0 for a gravity wall and 0.8 for a leaning one.
                double right = m_ox + m_data.H1 * m_data.N1 + m_data.B1;
                double dy = m_data.H1 - y;
                // 重力式
                RetainingWallType targetWall = m_data.RetainingWall;
                if (targetWall == RetainingWallType.Gravity)
                {
                    cross.X = right + dy * m_data.N1;
                    return true;
                }
                else if (targetWall == RetainingWallType.Leaning)
                {
                    cross.X = right - dy * m_data.N1;
                    return true;
                }
            }
            else if (m_data.KagoMethod == KagoMethodType.Manual) // 土留め協会系、自由工法
            {

                int blockRowN = (int)(y / m_data.H);
                if (blockRowN > 0 && y - blockRowN * m_data.H <= 0.0)
                    blockRowN--;

                RetainingWallType targetWall = m_data.RetainingWall;
                switch (targetWall)
                {
                    // 傾斜式
                    case RetainingWallType.Leaning:
                        cross.X = m_ox + blockRowN * m_data.H * m_data.N1;
                        // For a leaning wall this is the row's own right edge: its offset plus
                        // RowN blocks.
                        cross.X += m_data.B * m_data.RowN[blockRowN];
                        return true;
                    // 重力式
                    case RetainingWallType.Gravity:

                        // For gravity blocks the back side also narrows by half a block per row,
                        // mirroring the front.
                        cross.X = m_ox + width - blockRowN * (m_data.B / 2.0);
                        return true;
                    // 自由設計
                    case RetainingWallType.Free:

                        // For a free wall, finds the first border segment whose upper end reaches
                        // y; index stays 0 when none does.
                        int index = 0;
                        for (int i = 0; i < m_data.BackBorderLine.Count - 1; ++i)
                        {
                            if(y <= m_data.BackBorderLine[i + 1].Y)
                            {
                                index = i;
                                break;
                            }
                        }
                        // Intersects that segment with the horizontal line through (0, y) and (1,
                        // y), then shifts X like the rest of the free wall: relative to polygon
                        // 0's first vertex and outward by the existing block width.
                        Vector cp = Dorlevel.Geometry.GeoUtils.GetIntersection(m_data.BackBorderLine[index], m_data.BackBorderLine[index + 1], new Vector(0, y), new Vector(1, y));
                        cross.X = m_ox + cp.X - m_resultData.KagoPlacementPolygons[0][0].X + m_data.ExistingBlockWidth;
                        return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Dispatches on the same method and wall-type pairs as calcWallSize; any other pair draws
        /// nothing.
        /// </summary>
        private void drawWall()
        {
            if (m_data == null)
                return;

            if (m_data.KagoMethod == KagoMethodType.Quadrangle)
            {
                RetainingWallType targetRetainingWall = m_data.RetainingWall;
                if (targetRetainingWall == RetainingWallType.Gravity)
                {
                    drawWall_RoadGravity();
                    return;
                }
                else if (targetRetainingWall == RetainingWallType.Leaning)
                {
                    drawWall_RoadLeaning();
                    return;
                }
            }
            else if (m_data.KagoMethod == KagoMethodType.Manual) // 土留め協会系、自由設計
            {
                RetainingWallType targetWall = m_data.RetainingWall;

                switch (targetWall)
                {
                    // 傾斜式
                    case RetainingWallType.Leaning:
                        drawWall_BlockLeaning();
                        return;
                    // 重力式
                    case RetainingWallType.Gravity:
                        drawWall_BlockGravity();
                        return;
                    // 自由設計
                    case RetainingWallType.Free:
                        drawWall_BlockFree();
                        return;
                }
            }
        }

        /// <summary>
        /// Draws the Quadrangle leaning wall as a closed parallelogram: a bottom edge B1 wide at
        /// the origin and a top edge B1 wide shifted right by H1 * N1, with p1 repeated to close
        /// the line.
        /// </summary>
        private void drawWall_RoadLeaning()
        {
            m_gcr5.SetPropLayer((short)Layer.Structure);
            m_gcr5.SetPropLineType(m_linetype[(int)LineType.Structure]);
            double xx = m_data.H1 * m_data.N1;
            Cad.PosD p1 = new PosD(m_ox, m_oy);
            Cad.PosD p2 = new PosD(m_ox + xx, m_oy + m_data.H1);
            Cad.PosD p3 = new PosD(m_ox + xx + m_data.B1, m_oy + m_data.H1);
            Cad.PosD p4 = new PosD(m_ox + m_data.B1, m_oy);

            m_gcr5.CreateLine();
            m_gcr5.AddPoint(p1);
            m_gcr5.AddPoint(p2);
            m_gcr5.AddPoint(p3);
            m_gcr5.AddPoint(p4);
            m_gcr5.AddPoint(p1);
            m_gcr5.EntryShape();

            //寸法線
            m_gcr5.SetPropLayer((short)Layer.DimLine);
            m_gcr5.SetPropLineType(m_linetype[(int)LineType.DimLine]);
            // The top width goes on the shared dimension level and the wall height on the front
            // side.
            m_gcr5.DrawSizeLineHspecY(p2.Y, p2.X, p3.X, DimensionTextUnit.Millimeter, DEGITNUM, workDimLineH);
            m_gcr5.DrawSizeLineV(m_ox, m_oy, p2.Y, DIMLINE_LEN, DimensionTextUnit.Millimeter, DEGITNUM);

            //土留幅勾配
            string grade = "1:" + m_data.N1.ToString();
            Cad.PosD center = (p1 + p2) / 2.0;
            // Math.Atan2(1, N1) is the angle in radians of the face direction (N1, 1), about 1.28
            // for N1 = 0.3. The label is moved off the face along its normal by 0.06 * m_scale /
            // 20, which is 0.3 at m_scale 100.
            double angle = System.Math.Atan2(1.0, m_data.N1);
            const double DISP = 0.06;
            Cad.PosD dispVec = new Cad.PosD(DISP * m_scale / 20.0, 0).Rotate(angle + System.Math.PI / 2.0);
            center = center + dispVec;
            m_gcr5.CreateText(grade, center.X, center.Y, STRSIZE, STRSIZE, Cad.TextOffset.BottomCenter, angle, 0);
            m_gcr5.EntryShape();
        }
        /// <summary>
        /// Draws a closed trapezoid with a battered face on both sides, bottom width 2 * H1 * N1 +
        /// B1 (2.3 for H1 = 3, N1 = 0.3, B1 = 0.5). Unlike the leaning wall, it also dimensions the
        /// bottom width below the base.
        /// </summary>
        private void drawWall_RoadGravity()
        {
            m_gcr5.SetPropLayer((short)Layer.Structure);
            m_gcr5.SetPropLineType(m_linetype[(int)LineType.Structure]);
            double xx = m_data.H1 * m_data.N1;
            Cad.PosD p1 = new Cad.PosD(m_ox, m_oy);
            Cad.PosD p2 = new Cad.PosD(m_ox + xx, m_oy + m_data.H1);
            Cad.PosD p3 = new Cad.PosD(m_ox + xx + m_data.B1, m_oy + m_data.H1);
            Cad.PosD p4 = new Cad.PosD(m_ox + xx + xx + m_data.B1, m_oy);

            m_gcr5.CreateLine();
            m_gcr5.AddPoint(p1);
            m_gcr5.AddPoint(p2);
            m_gcr5.AddPoint(p3);
            m_gcr5.AddPoint(p4);
            m_gcr5.AddPoint(p1);
            m_gcr5.EntryShape();

            //寸法線
            m_gcr5.SetPropLayer((short)Layer.DimLine);
            m_gcr5.SetPropLineType(m_linetype[(int)LineType.DimLine]);
            m_gcr5.DrawSizeLineHspecY(p2.Y, p2.X, p3.X, DimensionTextUnit.Millimeter, DEGITNUM, workDimLineH);
            m_gcr5.DrawSizeLineH(p1.Y, p1.X, p4.X, -DIMLINE_LEN, DimensionTextUnit.Millimeter, DEGITNUM);
            m_gcr5.DrawSizeLineV(m_ox, m_oy, p2.Y, DIMLINE_LEN, DimensionTextUnit.Millimeter, DEGITNUM);
            string grade = "1:" + m_data.N1.ToString();
            Cad.PosD center = (p1 + p2) / 2.0;
            double angle = System.Math.Atan2(1.0, m_data.N1);
            const double DISP = 0.06;
            Cad.PosD dispVec = new Cad.PosD(DISP * m_scale / 20.0, 0).Rotate(angle + System.Math.PI / 2.0);
            center = center + dispVec;
            m_gcr5.CreateText(grade, center.X, center.Y, STRSIZE, STRSIZE, Cad.TextOffset.BottomCenter, angle, 0);
            m_gcr5.EntryShape();
        }

        /// <summary>
        /// Draws RowN[i] blocks in each row i, starting at the origin, stacking rows H apart and
        /// shifting each row right by i * H * N1.
        /// </summary>
        private void drawWall_BlockLeaning()
        {
            m_gcr5.SetPropLayer((short)Layer.Structure);
            m_gcr5.SetPropLineType(m_linetype[(int)LineType.Structure]);
            // Nothing is drawn for a non-positive H, B or N or a negative N1; the layer has
            // already been switched by then.
            if (m_data.H <= 0.0 || m_data.B <= 0.0 || m_data.N1 < 0.0 || m_data.N <= 0)
                return;
            //天端
            double top = m_oy;
            for (int i = 0; i < m_data.N; ++i)
            {
                double left = m_ox + i * m_data.H * m_data.N1;
                for (int t = 0; t < m_data.RowN[i]; t++)
                {
                    m_gcr5.DrawRectangle(left, top, m_data.B, m_data.H);
                    left += m_data.B;
                }
                top += m_data.H;
            }
            // The optional bottom block sits right after row 0, so the bottom width dimension and
            // the arrow move one block to the right with it.
            if(m_data.AddBottomBlock)
            {
                double left = m_ox + m_data.RowN[0] * m_data.B;
                m_gcr5.DrawRectangle(left, m_oy, m_data.B, m_data.H);
            }

            //寸法線
            m_gcr5.SetPropLayer((short)Layer.DimLine);
            m_gcr5.SetPropLineType(m_linetype[(int)LineType.DimLine]);
            //寸法線 幅
            double hight_ = m_ox + (m_data.N - 1) * m_data.H * m_data.N1;
            // The top width covers row N - 1 from its shifted start hight_; the bottom width is
            // drawn below the base.
            m_gcr5.DrawSizeLineHspecY(m_oy + m_data.N * m_data.H, hight_, hight_ + m_data.RowN[m_data.N - 1] * m_data.B, DimensionTextUnit.Millimeter, DEGITNUM, workDimLineH);
            if (!m_data.AddBottomBlock)
                m_gcr5.DrawSizeLineH(m_oy, m_ox, m_ox + m_data.RowN[0] * m_data.B, -DIMLINE_LEN, DimensionTextUnit.Millimeter, DEGITNUM);
            else
                m_gcr5.DrawSizeLineH(m_oy, m_ox, m_ox + m_data.RowN[0] * m_data.B + m_data.B, -DIMLINE_LEN, DimensionTextUnit.Millimeter, DEGITNUM);
            //寸法線 高さ
            m_gcr5.DrawSizeLineV(m_ox, m_oy, m_oy + m_data.N * m_data.H, DIMLINE_LEN, DimensionTextUnit.Millimeter, DEGITNUM);

            //歩掛:土留ブロック指示矢印
            double x = m_ox + m_data.RowN[0] * m_data.B - m_data.B / 4;
            if (m_data.AddBottomBlock)
                x = x + m_data.B;
            // The leader starts a quarter block in from the right end of row 0 and a quarter block
            // up, bends 0.75 right and 0.1875 up, then runs 1.5 further right. The type name goes
            // with the arrow and the standard name under the leader.
            double y = m_oy + m_data.H / 4;
            double y2 = y + 0.1875;
            m_gcr5.CreateArrow(m_data.kagoTypeName, STRSIZE, STRSIZE, 0);
            m_gcr5.AddPoint(x, y);
            m_gcr5.AddPoint(x + 0.75, y2);
            m_gcr5.AddPoint(x + 2.25, y2);
            m_gcr5.EntryShape();
            double yy = y2 - cnvSizeFromMeter(STRSIZE);
            m_gcr5.CreateText(m_data.kagoStandardName, x + 0.75, yy, STRSIZE, STRSIZE, TextOffset.TopCenter, 0, 0);
            m_gcr5.EntryShape();

            //土留幅勾配
            string grade = "1:" + m_data.N1.ToString();
            // The grade line runs from one row's run left of the base to the top row's left corner
            // at the wall top; its midpoint, offset along the normal as for the plain walls,
            // places the 1:N1 text.
            double lx = m_ox - m_data.H * m_data.N1;
            Cad.PosD p1 = new Cad.PosD(lx, m_oy);
            Cad.PosD p2 = new Cad.PosD(lx + m_data.N * m_data.H * m_data.N1, m_oy + m_data.N * m_data.H);
            double angle = System.Math.Atan2(1.0, m_data.N1);
            Cad.PosD center = (p1 + p2) / 2.0;
            const double DISP = 0.06;
            Cad.PosD dispVec = new Cad.PosD(DISP * m_scale / 20.0, 0).Rotate(angle + System.Math.PI / 2.0);
            center = center + dispVec;
            m_gcr5.CreateText(grade, center.X, center.Y, STRSIZE, STRSIZE, Cad.TextOffset.BottomCenter, angle, 0);
            m_gcr5.EntryShape();
        }
        /// <summary>
        /// Draws a stepped pyramid: the bottom row has TopN + N - 1 blocks, and each row above has
        /// one block fewer and starts B/2 further right, ending with TopN blocks. TopN = 2 and N =
        /// 3 give rows of 4, 3 and 2.
        /// </summary>
        private void drawWall_BlockGravity()
        {
            m_gcr5.SetPropLayer((short)Layer.Structure);
            m_gcr5.SetPropLineType(m_linetype[(int)LineType.Structure]);
            if (m_data.H <= 0.0 || m_data.B <= 0.0 || m_data.TopN <= 0 || m_data.N <= 0)
                return;

            int temCntN = m_data.TopN + m_data.N - 1;
            int cntN = temCntN;

            //天端
            double top = m_oy;
            for (int i = 0; i < m_data.N; ++i)
            {
                double left = m_ox + i * m_data.B / 2.0;
                for (int t = 0; t < cntN; t++)
                {
                    m_gcr5.DrawRectangle(left, top, m_data.B, m_data.H);
                    left += m_data.B;
                }
                cntN--;
                top += m_data.H;
            }

            //寸法線
            m_gcr5.SetPropLayer((short)Layer.DimLine);
            m_gcr5.SetPropLineType(m_linetype[(int)LineType.DimLine]);
            //寸法線 幅
            double hight_ = m_ox + (m_data.N - 1) * m_data.B * 0.5;
            // After the loop cntN is TopN - 1, so (cntN + 1) * B is the top row width; the bottom
            // width uses the saved count temCntN.
            m_gcr5.DrawSizeLineHspecY(m_oy + m_data.N * m_data.H, hight_, hight_ + (cntN + 1) * m_data.B, DimensionTextUnit.Millimeter, DEGITNUM, workDimLineH);
            m_gcr5.DrawSizeLineH(m_oy, m_ox, m_ox + temCntN * m_data.B, -DIMLINE_LEN, DimensionTextUnit.Millimeter, DEGITNUM);
            //寸法線 高さ
            m_gcr5.DrawSizeLineV(m_ox, m_oy, m_oy + m_data.N * m_data.H, DIMLINE_LEN, DimensionTextUnit.Millimeter, DEGITNUM);

            //歩掛:土留ブロック指示矢印
            double x = m_ox + m_data.RowN[0] * m_data.B - m_data.B / 4;
            // The arrow and its two labels repeat the leaning-block layout, based on RowN[0].
            double y = m_oy + m_data.H / 4;
            double y2 = y + 0.1875;
            m_gcr5.CreateArrow(m_data.kagoTypeName, STRSIZE, STRSIZE, 0);
            m_gcr5.AddPoint(x, y);
            m_gcr5.AddPoint(x + 0.75, y2);
            m_gcr5.AddPoint(x + 2.25, y2);
            m_gcr5.EntryShape();
            double yy = y2 - cnvSizeFromMeter(STRSIZE);
            m_gcr5.CreateText(m_data.kagoStandardName, x + 0.75, yy, STRSIZE, STRSIZE, TextOffset.TopCenter, 0, 0);
            m_gcr5.EntryShape();

            //土留幅勾配
            string grade = "1:" + m_data.N1.ToString();
            double lx = m_ox - m_data.H * m_data.N1;
            Cad.PosD p1 = new Cad.PosD(lx, m_oy);
            Cad.PosD p2 = new Cad.PosD(lx + m_data.N * m_data.H * m_data.N1, m_oy + m_data.N * m_data.H);
            double angle = System.Math.Atan2(1.0, m_data.N1);
            Cad.PosD center = (p1 + p2) / 2.0;
            const double DISP = 0.06;
            Cad.PosD dispVec = new Cad.PosD(DISP * m_scale / 20.0, 0).Rotate(angle + System.Math.PI / 2.0);
            center = center + dispVec;
            m_gcr5.CreateText(grade, center.X, center.Y, STRSIZE, STRSIZE, Cad.TextOffset.BottomCenter, angle, 0);
            m_gcr5.EntryShape();
        }

        /// <summary>
        /// Draws each placed block as a B by H rectangle at its polygon's first vertex. The back
        /// border line is drawn twice, the second copy ExistingBlockWidth further right, and the
        /// two copies are joined at the first and last points.
        /// </summary>
        private void drawWall_BlockFree()
        {
            m_gcr5.SetPropLayer((short)Layer.Structure);
            m_gcr5.SetPropLineType(m_linetype[(int)LineType.Structure]);
            if (m_data.H <= 0.0 || m_data.B <= 0.0 || m_data.N1 < 0.0 || m_data.N <= 0)
                return;

            // adjustX moves polygon 0's first vertex onto the origin X; the size and cross helpers
            // shift free-wall X values the same way.
            double adjustX = -m_resultData.KagoPlacementPolygons[0][0].X;

            for (int i = 0; i < m_resultData.KagoPlacementPolygons.Count; ++i)
            {
                m_gcr5.DrawRectangle(adjustX + m_ox + m_resultData.KagoPlacementPolygons[i][0].X, m_oy + m_resultData.KagoPlacementPolygons[i][0].Y, m_data.B, m_data.H);
            }

            for (int i = 0; i < m_data.BackBorderLine.Count() - 1; ++i)
            {
                m_gcr5.DrawLine(adjustX + m_ox + m_data.BackBorderLine[i].X, m_oy + m_data.BackBorderLine[i].Y, adjustX + m_ox + m_data.BackBorderLine[i + 1].X, m_oy + m_data.BackBorderLine[i + 1].Y);
                m_gcr5.DrawLine(adjustX + m_ox + m_data.BackBorderLine[i].X + m_data.ExistingBlockWidth, m_oy + m_data.BackBorderLine[i].Y, adjustX + m_ox + m_data.BackBorderLine[i + 1].X + m_data.ExistingBlockWidth, m_oy + m_data.BackBorderLine[i + 1].Y);
            }
            m_gcr5.DrawLine(adjustX + m_ox + m_data.BackBorderLine[0].X, m_oy + m_data.BackBorderLine[0].Y, adjustX + m_ox + m_data.BackBorderLine[0].X + m_data.ExistingBlockWidth, m_oy + m_data.BackBorderLine[0].Y);
            m_gcr5.DrawLine(adjustX + m_ox + m_data.BackBorderLine.Last().X, m_oy + m_data.BackBorderLine.Last().Y, adjustX + m_ox + m_data.BackBorderLine.Last().X + m_data.ExistingBlockWidth, m_oy + m_data.BackBorderLine.Last().Y);

            // Ground behind the wall is a level line at the last border point's height, running
            // from that point to vertex 3 of the last polygon, which must therefore have at least
            // four vertices.
            m_gcr5.SetPropLayer((short)Layer.Ground);
            m_gcr5.SetPropLineType(m_linetype[(int)LineType.Ground]);
            m_gcr5.DrawLine(adjustX + m_ox + m_data.BackBorderLine.Last().X, m_oy + m_data.BackBorderLine.Last().Y, adjustX + m_ox + m_resultData.KagoPlacementPolygons.Last()[3].X, m_oy + m_data.BackBorderLine.Last().Y);

            //寸法線
            m_gcr5.SetPropLayer((short)Layer.DimLine);
            m_gcr5.SetPropLineType(m_linetype[(int)LineType.DimLine]);

            // The sum of RowN over every row below the top is the index of the top row's first
            // polygon; RowN = {3, 2, 2} with N = 3 gives 5.
            int rowTotalNum = 0;
            for (int i = 0; i < m_data.N - 1; ++i)
            {
                rowTotalNum += m_data.RowN[i];
            }
            double pointyBegin = adjustX + m_ox + m_resultData.KagoPlacementPolygons[rowTotalNum][0].X;
            m_gcr5.DrawSizeLineHspecY(m_oy + m_data.N * m_data.H, pointyBegin, pointyBegin + m_data.RowN[m_data.N - 1] * m_data.B, DimensionTextUnit.Millimeter, DEGITNUM, workDimLineH);
            // The bottom width is taken as RowN[0] blocks measured from the origin.
            m_gcr5.DrawSizeLineH(m_oy, m_ox, m_ox + m_data.RowN[0] * m_data.B, -DIMLINE_LEN, DimensionTextUnit.Millimeter, DEGITNUM);
            //寸法線 高さ
            m_gcr5.DrawSizeLineV(m_ox, m_oy, m_oy + m_data.N * m_data.H, DIMLINE_LEN, DimensionTextUnit.Millimeter, DEGITNUM);

            //歩掛:土留ブロック指示矢印
            double x = m_ox + m_data.RowN[0] * m_data.B - m_data.B / 4;
            double y = m_oy + m_data.H / 4;
            double y2 = y + 0.1875;
            m_gcr5.CreateArrow(m_data.kagoTypeName, STRSIZE, STRSIZE, 0);
            m_gcr5.AddPoint(x, y);
            m_gcr5.AddPoint(x + 0.75, y2);
            m_gcr5.AddPoint(x + 2.25, y2);
            m_gcr5.EntryShape();
            double yy = y2 - cnvSizeFromMeter(STRSIZE);
            m_gcr5.CreateText(m_data.kagoStandardName, x + 0.75, yy, STRSIZE, STRSIZE, TextOffset.TopCenter, 0, 0);
            m_gcr5.EntryShape();
        }


        /// <summary>
        /// Draws the base ground line from LEFT_GROUND_LEN left of the origin to the ground's right
        /// end. With earth pressure it also draws the back ground profile and its dimensions. Stops
        /// early when either helper fails.
        /// </summary>
        private void drawGroundRightSide()
        {
            Cad.PosD gr = new PosD();
            if (!calcGroundRightBase(ref gr.X, ref gr.Y))
                return;

            double groundRightWidthTotal = 0.0;
            double height = 0.0;
            if (!calcGroundRightSize(ref groundRightWidthTotal, ref height))
                return;

            //土
            m_gcr5.SetPropLayer((short)Layer.Ground);
            m_gcr5.SetPropLineType(m_linetype[(int)LineType.Ground]);

            m_gcr5.CreateLine();
            m_gcr5.AddPoint(m_ox - LEFT_GROUND_LEN, m_oy);
            m_gcr5.AddPoint(gr.X + groundRightWidthTotal, m_oy);
            m_gcr5.EntryShape();

            if (!m_data.ConsidersEarthPressure)
                return;

            Cad.PosD grb = new Cad.PosD(gr);
            grb.X += m_data.Bt;

            Cad.PosD grc = new Cad.PosD(grb);
            grc.X += m_data.H0 * m_data.N2;
            grc.Y += m_data.H0;

            Cad.PosD grd = new Cad.PosD(grc);
            // grd keeps grc's height but takes the right end from calcGroundRightSize, which
            // already includes the push to the wall's right edge.
            grd.X = gr.X + groundRightWidthTotal;
            m_gcr5.CreateLine();
            m_gcr5.AddPoint(gr);
            m_gcr5.AddPoint(grb);
            m_gcr5.AddPoint(grc);
            m_gcr5.AddPoint(grd);
            m_gcr5.EntryShape();

            //寸法線
            m_gcr5.SetPropLayer((short)Layer.DimLine);
            m_gcr5.SetPropLineType(m_linetype[(int)LineType.DimLine]);
            // Total height is dimensioned at the right end. The rise H0 alone is added only when
            // grd.Y is above grb.Y, which holds exactly when H0 > 0.
            m_gcr5.DrawSizeLineV(grd.X, m_oy, grd.Y, -DIMLINE_LEN, DimensionTextUnit.Millimeter, DEGITNUM);
            if (grd.Y > grb.Y)
                m_gcr5.DrawSizeLineV(grd.X, grb.Y, grd.Y, -DIMLINE_LEN * 0.5, DimensionTextUnit.Millimeter, DEGITNUM);
            // The Bt width is dimensioned only when Bt is positive and H0 > 0, and the slope run
            // only when it is positive.
            if (gr.X < grb.X && m_data.H0 > 0)
            {
                m_gcr5.DrawSizeLineHspecY(gr.Y, gr.X, grb.X, DimensionTextUnit.Millimeter, DEGITNUM, workDimLineH);
            }
            if (grb.X < grc.X)
            {
                m_gcr5.DrawSizeLineHspecY(grc.Y, grb.X, grc.X, DimensionTextUnit.Millimeter, DEGITNUM, workDimLineH);
            }

            if (m_data.H0 > 0)
            {
                // The 1:N2 grade label needs a positive N2; returning here only skips the label,
                // because nothing follows it.
                if (m_data.N2 <= 0)
                    return;
                //土留幅勾配
                string grade = "1:" + m_data.N2.ToString();
                Cad.PosD center = (grb + grc) / 2.0;
                double angle = System.Math.Atan2(1.0, m_data.N2);
                const double DISP = 0.06;
                Cad.PosD dispVec = new Cad.PosD(DISP * m_scale / 20.0, 0).Rotate(angle + System.Math.PI / 2.0);
                center = center + dispVec;
                m_gcr5.CreateText(grade, center.X, center.Y, STRSIZE, STRSIZE, Cad.TextOffset.BottomCenter, angle, 0);
                m_gcr5.EntryShape();
            }
        }

        /// <summary>
        /// Draws the front ground level at depth Df as a line from the left edge to the wall's
        /// front face and dimensions Df from the base. Skipped when Df &lt;= 0, when front water is
        /// not considered, or when Df is above the wall height.
        /// </summary>
        private void drawGrapundLeftSide()
        {
            m_gcr5.SetPropLayer((short)Layer.Ground);
            m_gcr5.SetPropLineType(m_linetype[(int)LineType.Ground]);
            if (m_data.Df <= 0.0 || !m_data.ConsidersFrontWater)
                return;

            Cad.PosD xr = new PosD();
            xr.X = m_ox - LEFT_GROUND_LEN;
            xr.Y = m_oy + m_data.Df;

            Cad.PosD cross = new Cad.PosD();
            if (!calcCrossHwallLeft(cross, m_data.Df))
                return;
            // calcCrossHwallLeft set cross.Y from the rounded height, so it is reset to the exact
            // Df to keep the line level with xr.
            cross.Y = m_oy + m_data.Df;
            m_gcr5.CreateLine();
            m_gcr5.AddPoint(xr);
            m_gcr5.AddPoint(cross);
            m_gcr5.EntryShape();

            //寸法線
            m_gcr5.SetPropLayer((short)Layer.DimLine);
            m_gcr5.SetPropLineType(m_linetype[(int)LineType.DimLine]);
            // Dimensions Df at the left end, from the base up to the ground line.
            m_gcr5.DrawSizeLineV(xr.X, m_oy, m_oy + m_data.Df, DIMLINE_LEN*0.4, DimensionTextUnit.Millimeter, DEGITNUM);
        }

        /// <summary>
        /// Draws the front water level Hd above the front ground, at Hd + Df above the base: Df =
        /// 0.5 and Hd = 1.2 give 1.7. No line is drawn when Hd &lt;= 0 or the level is above the
        /// wall top.
        /// </summary>
        private void drawWaterLeft()
        {
            if (!m_data.ConsidersFrontWater)
                return;

            m_gcr5.SetPropLayer((short)Layer.Water);
            m_gcr5.SetPropLineType(m_linetype[(int)LineType.Water]);

            if (m_data.Hd <= 0.0)
                return;

            double h = m_data.Hd + m_data.Df;
            Cad.PosD cross = new Cad.PosD();
            if (!calcCrossHwallLeft(cross, h))
                return;

            Cad.PosD xr = new Cad.PosD();
            xr.X = m_ox - LEFT_GROUND_LEN;
            xr.Y = m_oy + h;
            m_gcr5.CreateLine();
            m_gcr5.AddPoint(xr);
            m_gcr5.AddPoint(cross);
            m_gcr5.EntryShape();

            //寸法線
            m_gcr5.SetPropLayer((short)Layer.DimLine);
            m_gcr5.SetPropLineType(m_linetype[(int)LineType.DimLine]);
            // Dimensions only Hd, from the ground level Df up to the water line.
            m_gcr5.DrawSizeLineV(xr.X, m_oy + m_data.Df, xr.Y, DIMLINE_LEN*0.4, DimensionTextUnit.Millimeter, DEGITNUM);
        }

        /// <summary>
        /// Draws the water level behind the wall, from the back face to the ground's right end.
        /// </summary>
        private void drawWaterRight()
        {
            if (!m_data.ConsidersFrontWater)
                return;

            // With a water shield the back level is H2; otherwise it equals the front level Hd +
            // Df.
            double h = 0.0;
            if (m_data.ConsidersWaterShield)
                h = m_data.H2;
            else
                h = m_data.Hd + m_data.Df;

            if (h <= 0.0)
                return;

            Cad.PosD cross = new Cad.PosD();
            // This fails when h is above the wall height, so a level higher than the wall draws
            // nothing.
            if (!calcCrossHwallRight(cross, h))
                return;

            // ground copies cross's height and calcGroundRight replaces only its X, so the water
            // line stays level.
            Cad.PosD ground = new PosD(cross);
            if (!calcGroundRight(ref ground.X))
                return;

            m_gcr5.SetPropLayer((short)Layer.Water);
            m_gcr5.SetPropLineType(m_linetype[(int)LineType.Water]);

            m_gcr5.CreateLine();
            m_gcr5.AddPoint(cross);
            m_gcr5.AddPoint(ground);
            m_gcr5.EntryShape();

            //寸法線
            m_gcr5.SetPropLayer((short)Layer.DimLine);
            m_gcr5.SetPropLineType(m_linetype[(int)LineType.DimLine]);

            // Dimensions the water level from the base up to h at the ground's right end, with an
            // offset of -0.75.
            m_gcr5.DrawSizeLineV(ground.X, m_oy, m_oy+h, -DIMLINE_LEN*0.5, DimensionTextUnit.Millimeter, DEGITNUM);
        }
    }
}
