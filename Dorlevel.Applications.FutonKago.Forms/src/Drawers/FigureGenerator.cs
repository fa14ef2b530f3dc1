/*
 * Builds the geometry for a retaining-wall figure from shared input data and calculation results:
 * the outline of the kago blocks, the back soil, the earth-pressure diagram and the front and back
 * water-pressure triangles. It also adds ground polygons to a drawing layer. Most point lists are
 * built lazily by private get methods and kept in fields, so the first call computes a list and
 * later calls return that same list, even if the shared data has changed since. The exception is
 * calculatePwPoints, which rebuilds all four water lists on every call.
 * SetDimensionLineTextPosition sets the visibility and label-position flags, and it must run
 * before GetRightDimensionLineWidth, which reads h2Visible. ScreenScale and PaperScreen turn the
 * screen-sized margins used in AddGroundForReport into drawing units.
 */
using Dorlevel.Applications.FutonKago.Calc;
using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Applications.FutonKago.Files;
using Dorlevel.Drawing.Entities;
using Dorlevel.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorlevel.Applications.FutonKago.Forms.Drawers
{
    /// <summary>
    /// @[se:自動作図Excel][tag:figure_generator]
    /// 各種図面生成クラス。
    /// 
    /// 各種Excelで生成される図面を作成する
    /// </summary>
    public partial class FigureGenerator
    {
        /// <summary>
        /// 値の大きい側の寸法線マージン
        /// </summary>
        const int DimensionLineMargin = 40;

        /// <summary>
        /// 値の小さい側の寸法線マージン
        /// </summary>
        const int DimensionLineMargin2 = 40;

        /// <summary>
        /// 値を表示するの寸法線位置
        /// </summary>
        const int DimensionLineMargin3 = 25;

        /// <summary>
        /// 底部の寸法線位置1
        /// </summary>
        const int BottomDimensionLineMargin1 = -30;

        /// <summary>
        /// 底部の寸法線位置2
        /// </summary>
        const int BottomDimensionLineMargin2 = -60;

        /// <summary>
        /// 写真用の寸法線位置
        /// </summary>
        const int QDimensionLineMargin = 20;

        /// <summary>
        /// 写真用の寸法線位置2
        /// </summary>
        const int QDimensionLineMargin2 = 29;

        /// <summary>
        /// 反力作用位置を指す線の長さ
        /// </summary>
        const int ArmLineLength = 25;

        /// <summary>
        /// 矢印線の長さ
        /// </summary>
        const int ArrowLineLength = 20;

        /// <summary>
        /// 矢印線と図形の間のマージンの高さ
        /// </summary>
        const int ArrowLineMarginHeight = 10;

        /// <summary>
        /// 矢印線と図形の間のマージンの高さ
        /// </summary>
        const int ArrowLineMarginHeight2 = 15;

        /// <summary>
        /// 地震時寸法線位置1
        /// </summary>
        const int PhDimensionLineMargin = 130;

        /// <summary>
        /// 前面水圧用寸法線位置1
        /// </summary>
        const int DimensionLineMarginForFluid = 30;

        /// <summary>
        /// 前面水圧用寸法線位置2
        /// </summary>
        const int DimensionLineMarginForFluid2 = 32;

        /// <summary>
        /// 天端を出すマージン
        /// </summary>
        const int FrontDimensionLineMargin = 20;


        /// <summary>
        /// GetLeftDimensionLineWidth adds this to 100 when front water is considered.
        /// AddGroundForReport divides it by ScreenScale and PaperScreen to push the ground's left
        /// edge past the block.
        /// </summary>
        public int WaterLeftWidth = 120;
        public int WaterRightWidth = 120;

        public int H2DimensionLineMargin = 40;

        /// <summary>
        /// GetRightDimensionLineWidth adds this to BackFruidLineMarginWidth, giving 70 + 40 = 110
        /// with the defaults.
        /// </summary>
        public int H2AssistLineLength = 40;

        /// <summary>
        /// 値の大きい側の寸法線マージン
        /// </summary>
        public int FrontFruidLineMarginWidth = 70;
        /// <summary>
        /// 値の小さい側の寸法線マージン
        /// </summary>
        public int FrontFruidLineMarginWidth2 = 20;

        /// <summary>
        /// 背面水圧用寸法線マージン
        /// </summary>
        public int BackFruidLineMarginWidth = 70;

        /// <summary>
        /// 背面水圧用寸法線マージン
        /// </summary>
        public int BackFruidLineMarginWidth2 = 20;

        /// <summary>
        /// 　寸法線の幅
        /// </summary>
        public const int DimensionLineWidth = 20;

        /// <summary>
        /// 背面寸法線マージン
        /// </summary>
        public const int BackDimensionLineMargin = 20;

        /// <summary>
        /// H2の寸法線を重鎮の底にもってくる化否か
        /// </summary>
        public bool H2DimensionLineOriginBottomRight = false;

        /// <summary>
        /// When positive, AddGroundForReport extends the ground this far past the block's right
        /// side and ignores its other right-edge rules. The default 0 lets those rules apply.
        /// </summary>
        public int GroundRightWidth = 0;

        /// <summary>
        /// Every point calculation reads the current Value of these three shared objects.
        /// </summary>
        SharedObject<FutonKagoApplicationData> _applicationData;
        SharedObject<FutonKagoApplicationResultData> _resultData;
        SharedObject<ApplicationFileData> _fileData;
        Func<Dictionary<InputFlowType, int>> _getInputFlowOrder;
        /// <summary>
        /// Cached closed outline of the kago blocks, filled on the first call to getKagoPoints.
        /// </summary>
        List<Vector> _kagoPoints;
        List<Vector> _backSoilPoints;
        /// <summary>
        /// Shared cache for getBackSoilUpperPoints and getBackSoilUpperPointsForFreeBlocks, so
        /// whichever fills it first decides what both return afterwards.
        /// </summary>
        List<Vector> _backSoilUpperPoints;
        /// <summary>
        /// Shared cache for getEarthPressurePoints, getEarthPressurePointsAtRow and
        /// getEarthPressurePointsForFreeBlocks. Whichever runs first fills it, and the other two
        /// then return that list unchanged.
        /// </summary>
        List<Vector> _earthPressurePoints;
        List<Vector> _blockAreaPoints;

        /// <summary>
        /// The four water-pressure polygons are always written together by calculatePwPoints. The
        /// getPw accessors only trigger it while their own list is still null.
        /// </summary>
        List<Vector> _pwh1Points;
        List<Vector> _pwh2Points;
        List<Vector> _pwv1Points;
        List<Vector> _pwv2Points;
        /// <summary>
        /// Set once in the constructor and read by GetDrawingLocalAreaSize. It is separate from the
        /// isForReport parameters that SetDimensionLineTextPosition and AddGroundForReport take.
        /// </summary>
        bool _isForReport;

        #region Visibility差

        /// <summary>
        /// Df値が表示できるかどうか
        /// </summary>
        bool dfVisible;

        /// <summary>
        /// hd値が表示できるかどうか
        /// </summary>
        bool hdVisible;

        /// <summary>
        /// H2値が表示できるかどうか
        /// </summary>
        bool h2Visible;

        /// <summary>
        /// Bt値が表示できるかどうか
        /// </summary>
        bool btVisible;

        /// <summary>
        /// l1値が表示できるかどうか
        /// </summary>
        bool l1Visible;
        /// <summary>
        /// Set to true when L2 is considered and L1 is not greater than L2.
        /// </summary>
        bool l2Visible;

        /// <summary>
        /// q値が表示できるかどうか
        /// </summary>
        bool qVisible;

        /// <summary>
        /// h0が表示できるかどうか
        /// </summary>
        bool h0Visible;

        #endregion

        #region Isリファレンスブックの用で操作できば属性を集約

        /// <summary>
        /// These label-position flags are all set to true for screen figures.
        /// isBqDimensionTextUpper is assigned only in the report branch, so on screen it keeps its
        /// prior value, which starts as false.
        /// </summary>
        bool isBtDimensionTextUpper;

        bool isH0wDimensionTextUpper;

        bool isL1DimensionTextUpper;

        bool isBqDimensionTextUpper;

        #endregion

        /// <summary>
        /// @[se:自動作図Excel][tag:get_contraints]
        /// 大きい土圧があるかどうか
        /// </summary>
        /// <value><c>true</c> if this instance is large back soil; otherwise, <c>false</c>.</value>
        public bool IsLargeBackSoil { get; set; }

        /// <summary>
        /// Wraps each shared object in a new SharedObject and stores the rest, and nothing more.
        /// Visibility flags stay false until SetDimensionLineTextPosition runs.
        /// </summary>
        public FigureGenerator(SharedObject<FutonKagoApplicationData> applicationData,
                               SharedObject<FutonKagoApplicationResultData> resultData,
                               SharedObject<ApplicationFileData> fileData,
                               Func<Dictionary<InputFlowType, int>> getInputFlowOrder,
                               bool isForReport
                              )
        {
            _applicationData = new SharedObject<FutonKagoApplicationData>(applicationData);
            _resultData = new SharedObject<FutonKagoApplicationResultData>(resultData);
            _fileData = new SharedObject<ApplicationFileData>(fileData);
            _getInputFlowOrder = getInputFlowOrder;
            _isForReport = isForReport;
        }

        /// <summary>
        /// Divisor, together with PaperScreen, that turns screen-sized margins into drawing units
        /// in AddGroundForReport. Both must be non-zero before that method runs.
        /// </summary>
        public double ScreenScale { get; set; }

        public double PaperScreen { get; set; }

        public List<List<Vector>> KagoLayout { get; set; }

        public List<Vector> WallQuadangle { get; set; }

        /// <summary>
        /// Gets The water pressure drawing left.
        /// </summary>
        /// <returns>The water pressure drawing left.</returns>
        public double GetWaterPressureDrawingLeft()
        {
            // Rebuilds all four water lists on every call, then returns the left tip of the front
            // horizontal triangle, which is blockTopLeftX minus (Df + Hd).
            calculatePwPoints();
            return _pwh1Points[0].X;
        }

        /// <summary>
        /// Gets the width of the water pressure drawing.
        /// </summary>
        /// <returns>The water pressure drawing width.</returns>
        public double
            GetWaterPressureDrawingWidth()
        {
            // Measures from the front triangle's left tip to the rightmost X of the back
            // horizontal triangle, after rebuilding the lists.
            calculatePwPoints();

            //　最大値計算
            double minX, maxX;
            minX = _pwh1Points[0].X;
            // maxX starts at 0, so if every back point has a negative X the width runs to X = 0.
            // For example, minX = -3 with all back X below 0 gives a width of 3.
            maxX = 0;
            foreach (var v in _pwh2Points)
            {
                maxX = Math.Max(maxX, v.X);
            }

            return maxX - minX;
        }

        /// <summary>
        /// @[se:自動作図Excel][tag:get_contraints]
        ///	左寸法線のために必要な
        ///	固有の幅を取得する。
        /// </summary>
        /// <returns>左寸法線に必要な固有のの幅</returns>
        public double GetLeftDimensionLineWidth()
        {
            if (_applicationData.Value.ConsidersFrontWater)
            {
                // For example, 100 + 120 = 220 with the default WaterLeftWidth.
                return 100 + WaterLeftWidth;
            }
            // Without front water the width is a fixed 60.
            return 40 + 10 + 10;
        }

        /// <summary>
        /// @[se:自動作図Excel][tag:get_contraints]
        ///	右寸法線のために必要な
        ///	固有の幅を取得する。
        /// </summary>
        /// <returns>右寸法線に必要な固有のの幅</returns>
        public double GetRightDimensionLineWidth()
        {
            // Non-zero only when earth pressure is off and the H2 dimension is shown. Because
            // h2Visible comes from SetDimensionLineTextPosition, calling this first returns 0.
            if (!_applicationData.Value.ConsidersEarthPressure && h2Visible)
            {
                return BackFruidLineMarginWidth + H2AssistLineLength;
            }

            return 0;
        }

        /// <summary>
        /// 寸法線の値表示位置を設定する。
        /// </summary>
        /// <param name="isForReport">レポート用の図面かどうか</param>
        public void SetDimensionLineTextPosition(bool isForReport)
        {
            // Values within 1e-10 count as zero. Bt uses its absolute value, so a negative Bt
            // still shows, while L1 and H0 must be positive.
            btVisible = (Math.Abs(_applicationData.Value.Bt) > 1e-10);
            l1Visible = _applicationData.Value.L1 > 1e-10;
            l2Visible = _applicationData.Value.ConsidersL2 && (_applicationData.Value.L1 <= _applicationData.Value.L2);
            qVisible = 0 < _applicationData.Value.Q;
            // With L2 considered, q shows only when L1 < L2 strictly, whereas l2Visible also
            // allows equality. For example, L1 = L2 = 3 gives l2Visible true and qVisible false.
            if (0 < _applicationData.Value.Q && _applicationData.Value.ConsidersL2)
            {
                qVisible = (_applicationData.Value.L1 < _applicationData.Value.L2);
            }
            h0Visible = (_applicationData.Value.H0 > 1e-10);

            isBtDimensionTextUpper = true;
            isH0wDimensionTextUpper = true;
            isL1DimensionTextUpper = true;

            if (isForReport)
            {
                // In reports the labels alternate above and below. Each visible dimension flips
                // relative to the one before, and a hidden one copies it. With Bt, H0 and L1 all
                // visible: Bt is below, H0 above, L1 below and Bq above. With H0 hidden: Bt below,
                // H0 below, L1 above, Bq below.
                isBtDimensionTextUpper = !btVisible;
                isH0wDimensionTextUpper = h0Visible ? !isBtDimensionTextUpper : isBtDimensionTextUpper;
                isL1DimensionTextUpper = l1Visible ? !isH0wDimensionTextUpper : isH0wDimensionTextUpper;
                isBqDimensionTextUpper = !isL1DimensionTextUpper;
            }

            // The water visibility flags are computed the same way for screen and report. Each
            // needs both its option enabled and a value above 1e-10.
            dfVisible = _applicationData.Value.ConsidersFrontWater && _applicationData.Value.Df > 1e-10;
            hdVisible = _applicationData.Value.ConsidersFrontWater && _applicationData.Value.Hd > 1e-10;
            h2Visible = _applicationData.Value.ConsidersBackWater && _applicationData.Value.ConsidersWaterShield && _applicationData.Value.H2 > 1e-10;
        }

        /// <summary>
        /// 図面描画領域のサイズを返す
        /// </summary>
        /// <returns>図面描画領域のサイズ</returns>
        public SizeD GetDrawingLocalAreaSize()
        {
            // Returns the extent of the figure in drawing units. Each branch measures width and
            // height differently.
            var tool = new KagoDrawingTools(_applicationData.Value, _resultData.Value);
            if (_applicationData.Value.ConsidersEarthPressure)
            {
                // With earth pressure, the width runs from the block's bottom-left X to back-soil
                // point [4], and the height is that point's Y, i.e. point [1]'s Y plus H0. This
                // call also fills the back-soil cache.
                var left = tool.GetBottomLeftOfBlock().X;
                var right = getBackSoilUpperPoints()[4];
                return new SizeD(right.X - left, right.Y);
            }

            // Report figures without earth pressure use the block's right side and height.
            if (_isForReport && !_applicationData.Value.ConsidersEarthPressure)
            {
                return new SizeD(tool.GetRightSideX(), tool.GetBlockHeight());
            }

            // On screen without earth pressure, the width is 1.5 times the left-side X at row 0.
            return new SizeD(tool.GetLeftSideX(0) * 1.5, tool.GetBlockHeight());
        }

        #region get point関連

        /// <summary>
        /// Returns a closed polygon: the last point repeats the first.
        /// </summary>
        List<Vector> getKagoPoints()
        {
            if (_kagoPoints != null)
            {
                return _kagoPoints;
            }

            _kagoPoints = new List<Vector>();

            // A single polygon is deep-copied, so closing it does not change the result data. With
            // two or more polygons, the first two must each have at least four points.
            if (_resultData.Value.KagoPolygons.Count == 1)
            {
                _kagoPoints = DeepCopyUtils.DeepCopy(_resultData.Value.KagoPolygons[0].Points);
                _kagoPoints.Add(_kagoPoints[0]);
            }
            else
            {
                // 置換え設置
                var kago1 = DeepCopyUtils.DeepCopy(_resultData.Value.KagoPolygons[0].Points);
                var kago2 = DeepCopyUtils.DeepCopy(_resultData.Value.KagoPolygons[1].Points);

                _kagoPoints = new List<Vector>();
                // Joins two polygons into one quadrilateral: corners [0] and [3] come from the
                // second polygon and corners [1] and [2] from the first, with [0] repeated to
                // close it.
                _kagoPoints.Add(kago2[0]);
                _kagoPoints.Add(kago1[1]);
                _kagoPoints.Add(kago1[2]);
                _kagoPoints.Add(kago2[3]);
                _kagoPoints.Add(kago2[0]);
            }

            return _kagoPoints;
        }

        /// <summary>
        /// @[se:自動作図Excel][tag:generate_points]
        /// フリーブロックのための背面土のポイントを抽出する。
        /// </summary>
        /// <returns>背面土ポイント配列</returns>
        List<Vector> getBackSoilUpperPointsForFreeBlocks()
        {
            if (_backSoilUpperPoints != null)
            {
                return _backSoilUpperPoints;
            }

            var A = _applicationData.Value;
            var R = _resultData.Value;
            var tool = new KagoDrawingTools(A, R);

            // Seven points that run from the origin along the top surface, down to Y = 0 at [5],
            // and back to the origin at [6].
            var points = new Vector[7];
            // 0
            points[0] = new Vector(0, 0);

            // 1
            points[1] = A.BackBorderLine.Last() + new Vector(A.ExistingBlockWidth, 0);
            // 2
            points[2] = points[1] + new Vector(A.Bt, 0);
            // 3
            points[3] = points[2] + new Vector(A.H0 * A.N2, A.H0);
            // 4
            var v1 = points[3].X + A.L1 + tool.GetBlockHeight();
            var v2 = 0.0;
            if (A.ConsidersL2 && A.L1 <= A.L2)
            {
                v2 = points[3].X + A.L2;
            }

            var v3 = 0.0;
            if (A.ConsidersEarthPressureCutting)
            {
                // The cutting reach starts at the block's bottom-right X, shifted here by
                // ExistingBlockWidth, then adds Bc and N3 × (H1 + H0).
                v3 = tool.GetBottomRightOfBlock().X + A.ExistingBlockWidth + A.Bc + A.N3 * (A.H1 + A.H0);
            }
            // Point 4's X is the largest of three candidates. v2 and v3 stay 0 when their options
            // are off. For example, point[3].X = 5, L1 = 2 and block height 3 give v1 = 10, and
            // with L2 = 8 considered v2 = 13 wins unless cutting reaches further.
            points[4] = new Vector(Math.Max(Math.Max(v1, v2), v3), points[3].Y);
            // 5
            points[5] = (points[4] + new Vector(0, -points[4].Y));
            // 6
            points[6] = points[0];

            // Stored in the cache shared with getBackSoilUpperPoints.
            _backSoilUpperPoints = points.ToList();

            return _backSoilUpperPoints;
        }

        /// <summary>
        /// Exposes only points 1 to 4, the upper soil line without the closing points at Y = 0.
        /// </summary>
        public List<Vector> GetBackSoilUpperPoints()
        {
            var backSoilUpperPoints = getBackSoilUpperPoints();
            return new Vector[] { backSoilUpperPoints[1], backSoilUpperPoints[2], backSoilUpperPoints[3], backSoilUpperPoints[4] }.ToList();
        }

        /// <summary>
        /// @[se:自動作図Excel][tag:generate_points]
        /// 背面土のポイントを抽出する。
        /// フリーブロックの時はフリーブロック用の抽出に従う。
        /// </summary>
        /// <returns>背面土ポイント配列</returns>
        List<Vector> getBackSoilUpperPoints()
        {
            // The cache is checked before the Free branch, so a list built by either method is
            // returned here from then on.
            if (_backSoilUpperPoints != null)
            {
                return _backSoilUpperPoints;
            }
            var A = _applicationData.Value;
            var R = _resultData.Value;
            var tool = new KagoDrawingTools(A, R);
            //　フリーブロックの時はそちらの計算方法に従う
            if (A.RetainingWall == RetainingWallType.Free)
            {

                return this.getBackSoilUpperPointsForFreeBlocks();
            }

            var points = new Vector[7];
            // 0
            points[0] = new Vector(0, 0);

            // 1
            if (A.KagoMethod == KagoMethodType.Manual)
            {
                // Manual placement takes corner [2] of the last placement polygon. Other methods
                // use corner [2] of the first kago polygon.
                points[1] = R.KagoPlacementPolygons.Last().Points[2];
            }
            else
            {
                points[1] = R.KagoPolygons[0].Points[2];
            }

            // 2
            points[2] = points[1] + new Vector(A.Bt, 0);
            // 3
            points[3] = points[2] + new Vector(A.H0 * A.N2, A.H0);
            // 4
            var v1 = points[3].X + A.L1 + tool.GetBlockHeight();
            // v1, v2 and v3 follow the same rules as the free-block version.
            var v2 = 0.0;
            if (A.ConsidersL2 && A.L1 <= A.L2)
            {
                v2 = points[3].X + A.L2;
            }

            var v3 = 0.0;
            if (A.ConsidersEarthPressureCutting)
            {
                // Unlike the free-block version, the cutting reach here does not add
                // ExistingBlockWidth.
                v3 = tool.GetBottomRightOfBlock().X + A.Bc + A.N3 * (A.H1 + A.H0);
            }
            points[4] = new Vector(Math.Max(Math.Max(v1, v2), v3), points[3].Y);
            // 5
            points[5] = (points[4] + new Vector(0, -points[4].Y));
            // 6
            points[6] = points[0];

            _backSoilUpperPoints = points.ToList();

            return _backSoilUpperPoints;
        }

        /// <summary>
        /// 背面土のポイントを格納する。
        /// </summary>
        /// <returns>背面土ポイント配列</returns>
        List<Vector> getBackSoilPoints()
        {
            // The top is H multiplied by the length of RowN. For example, H = 0.5 and four entries
            // give 2.0.
            return this.getBackSoilPoints(_applicationData.Value.H * _applicationData.Value.RowN.Length);
        }

        /// <summary>
        /// 指定した天端高さまでの背面土のポイントを格納する。
        /// </summary>
        /// <returns>背面土ポイント配列</returns>
        /// <param name="top">Top.</param>
        List<Vector> getBackSoilPoints(double top)
        {
            // Once cached, the list is returned whatever top is passed, so the first caller's top
            // is the one that takes effect.
            if (_backSoilPoints != null)
            {
                return _backSoilPoints;
            }

            var A = _applicationData.Value;
            var R = _resultData.Value;
            var tool = new KagoDrawingTools(A, R);

            // The upper outline is stored in the cache field before the branch. For Quadrangle it
            // becomes the final result. For other methods it is replaced at the end.
            _backSoilPoints = this.getBackSoilUpperPoints();
            if (A.KagoMethod == KagoMethodType.Quadrangle)
            {
                return _backSoilPoints;
            }
            // Starts the outline with the kago's right-side points from height 0 up to top.
            var points = tool.GetRightSidePointsOfKago(0, top);

            // Finds where BackBorderLine crosses the Y of point [1] of the last placement polygon.
            // A NaN X, meaning no crossing was found, is not added.
            var lastX = FreeBlocksMaker.GetXOnLine(
                ((List<Vector>)R.KagoPlacementPolygons.Last())[1].Y,
                (List<Vector>)A.BackBorderLine);

            var v = new Vector(lastX, ((List<Vector>)R.KagoPlacementPolygons.Last())[1].Y);
            if (!Double.IsNaN(v.X))
            {
                points.Add(v);
            }

            // Continues with upper points 1 to 5, so the outline climbs the kago side, follows the
            // top surface and ends at Y = 0 under point 4.
            points.AddRange(
                new Vector[] {
                    _backSoilPoints[1],
                    _backSoilPoints[2],
                    _backSoilPoints[3],
                    _backSoilPoints[4],
                    _backSoilPoints[5]
                }
            );
            _backSoilPoints = points;
            return _backSoilPoints;
        }

        /// <summary>
        /// 王座標系での平面図面領域のポイントを作成する。
        /// </summary>
        /// <returns>王座標系での平面図面領域ポイント配列</returns>
        List<Vector> getBlockAreaPoints()
        {
            // Returns a closed quadrilateral whose point [3] is used as the anchor by
            // getEarthPressurePointsAtRow.
            if (_blockAreaPoints != null)
            {
                return _blockAreaPoints;
            }

            var A = _applicationData.Value;
            var R = _resultData.Value;
            var tool = new KagoDrawingTools(A, R);

            _blockAreaPoints = new List<Vector>();

            // Free walls start from the origin. Other walls start from the area's bottom-left and
            // end at the area's bottom-right rather than the block's.
            if (A.RetainingWall == RetainingWallType.Free)
            {
                _blockAreaPoints.Add(new Vector(0, 0));
                _blockAreaPoints.Add(tool.GetTopLeftOfBlock());
                _blockAreaPoints.Add(tool.GetTopRightOfBlock());
                _blockAreaPoints.Add(tool.GetBottomRightOfBlock());
                _blockAreaPoints.Add(_blockAreaPoints[0]);
            }
            else
            {
                _blockAreaPoints.Add(tool.GetBottomLeftOfArea());
                _blockAreaPoints.Add(tool.GetTopLeftOfBlock());
                _blockAreaPoints.Add(tool.GetTopRightOfBlock());
                _blockAreaPoints.Add(tool.GetBottomRightOfArea());
                _blockAreaPoints.Add(_blockAreaPoints[0]);
            }
            return _blockAreaPoints;
        }

        /// <summary>
        /// 土圧ダイアグラム表示に必要な座標を取得する。
        /// </summary>
        /// <returns>土圧面の座標点</returns>
        List<Vector> getEarthPressurePointsAtRow(int rowIndex)
        {
            // Because the cache is shared, rowIndex only matters on the call that fills it.
            if (_earthPressurePoints != null)
            {
                return _earthPressurePoints;
            }

            var R = _resultData.Value;
            var areaPoints = getBlockAreaPoints();
            _earthPressurePoints = new List<Vector>();

            // Skips the first and last points of the row's OnWaterPolygon and shifts the rest by
            // the area's first point.
            for (int i = 1;
                i <
                ((List<Vector>)R.EachRow[rowIndex].Doatsu.MaxDoatsu().OnWaterPolygon).Count - 1;
                i++)
            {
                _earthPressurePoints.Add(
                    ((List<Vector>)R.EachRow[rowIndex].Doatsu.MaxDoatsu().OnWaterPolygon)[i] + areaPoints[0]
                        );
            }

            // Putting the area's point [3] at both ends closes the diagram at that corner.
            _earthPressurePoints.Insert(0, areaPoints[3]);
            _earthPressurePoints.Add(areaPoints[3]);

            return _earthPressurePoints;
        }

        /// <summary>
        ///  土圧ダイアグラム表示に必要な座標を取得する。
        /// </summary>
        /// <returns>土圧面の座標点</returns>
        List<Vector> getEarthPressurePoints()
        {
            if (_earthPressurePoints != null)
            {
                return _earthPressurePoints;
            }

            var A = _applicationData.Value;
            var R = _resultData.Value;

            var orgin = new Vector(0, 0);
            // For 道路土工 (a virtual wall, no placement polygons) the diagram stays at the origin.
            // Otherwise it is anchored to the first placement polygon's point [0], shifted left by N1 × H for Leaning,
            // or right by ExistingBlockWidth for Free.
            if (A.ReferenceBook != ReferencesBookType.Dourodokou)
            {
                // Requires at least one placement polygon whenever the reference book is not
                // Dourodokou.
                orgin = R.KagoPlacementPolygons[0].Points[0];
                if (A.RetainingWall == RetainingWallType.Leaning)
                {
                    orgin = orgin + new Vector(-A.N1 * A.H, 0);
                }
                else if (A.RetainingWall == RetainingWallType.Free)
                {
                    orgin = orgin + new Vector(A.ExistingBlockWidth, 0);
                }
            }



            _earthPressurePoints = new List<Vector>();

            // Only row 0's maximum earth-pressure case is drawn.
            var doatsu = R.EachRow[0].Doatsu.MaxDoatsu();
            if (A.ConsidersFrontWater && 1e-10 < A.Hd + A.Df)
            {
                var inWaterPoints = (List<Vector>)doatsu.InWaterPolygon;
                var onWaterPoints = (List<Vector>)doatsu.OnWaterPolygon;
                // Copies in-water points until one lies within 1e-10 of the first above-water
                // point, where the two polygons meet.
                for (int i = 0; i < inWaterPoints.Count; i++)
                {
                    if (Vector.Distance(inWaterPoints[i], onWaterPoints[0]) < 1e-10)
                    {
                        break;
                    }
                    _earthPressurePoints.Add(inWaterPoints[i]);
                }

                // Then adds every above-water point except the last, the last in-water point, and
                // the first point to close the shape. For example, in-water a, b, c, d with
                // above-water c, e, f, g gives a, b, c, e, f, d, a.
                _earthPressurePoints.AddRange(onWaterPoints.GetRange(0, doatsu.OnWaterPolygon.Points.Count - 1));
                _earthPressurePoints.AddRange(inWaterPoints.GetRange(doatsu.InWaterPolygon.Points.Count - 1, 1));
                _earthPressurePoints.Add(_earthPressurePoints[0]);
            }
            else
            {
                _earthPressurePoints = doatsu.OnWaterPolygon.Points.ToList();
            }

            // Closes the list only when its ends are more than 1e-10 apart, so an already closed
            // polygon gets no duplicate point.
            if (1e-10 < Vector.Distance(_earthPressurePoints[0], _earthPressurePoints.Last()))
            {
                _earthPressurePoints.Add(_earthPressurePoints[0]);
            }

            // Points are moved to the origin last, after closing, so the closing point moves with
            // the rest.
            for (int i = 0; i < _earthPressurePoints.Count; i++)
            {
                _earthPressurePoints[i] = _earthPressurePoints[i] + orgin;
            }

            return _earthPressurePoints;
        }

        /// <summary>
        ///  フリーブロックのための土圧ダイアグラム表示に必要な座標を取得する。
        /// </summary>
        /// <returns>土圧面の座標点</returns>
        List<Vector> getEarthPressurePointsForFreeBlocks()
        {

            // Shares the earth-pressure cache, so it returns whatever list another method built
            // first.
            if (_earthPressurePoints != null)
            {
                return _earthPressurePoints;
            }

            var R = _resultData.Value;
            var tool = new KagoDrawingTools(_applicationData.Value, _resultData.Value);

            // The anchor is the block's bottom-left shifted right by ExistingBlockWidth. The inner
            // above-water points of row 0 are offset by it.
            var areaPoints = tool.GetBottomLeftOfBlock() + new Vector(_applicationData.Value.ExistingBlockWidth, 0);
            _earthPressurePoints = new List<Vector>();
            for (int i = 1; i < ((List<Vector>)R.EachRow[0].Doatsu.MaxDoatsu().OnWaterPolygon).Count - 1; i++)
            {
                _earthPressurePoints.Add(((List<Vector>)R.EachRow[0].Doatsu.MaxDoatsu().OnWaterPolygon)[i] + areaPoints);
            }

            // Starts and ends at (ExistingBlockWidth, 0) instead of an area corner.
            _earthPressurePoints.Insert(0, new Vector(_applicationData.Value.ExistingBlockWidth, 0));
            _earthPressurePoints.Add(_earthPressurePoints[0]);

            return _earthPressurePoints;
        }

        /// <summary>
        /// Each water accessor calls calculatePwPoints only when its own list is null, and that
        /// call fills all four lists.
        /// </summary>
        List<Vector> getPwh1()
        {
            if (_pwh1Points == null)
            {
                calculatePwPoints();
            }
            return _pwh1Points;
        }

        List<Vector> getPwv1()
        {
            if (_pwv1Points == null)
            {
                calculatePwPoints();
            }
            return _pwv1Points;
        }

        List<Vector> getPwv2()
        {
            if (_pwv2Points == null)
            {
                calculatePwPoints();
            }
            return _pwv2Points;
        }

        List<Vector> getPwh2()
        {
            if (_pwh2Points == null)
            {
                calculatePwPoints();
            }
            return _pwh2Points;
        }

        /// <summary>
        /// Rebuilds and replaces all four water-pressure lists on every call.
        /// </summary>
        void calculatePwPoints()
        {
            var A = _applicationData.Value;
            var R = _resultData.Value;

            var tool = new KagoDrawingTools(A, R);

            var topLeftOfBlock = tool.GetTopLeftOfBlock();
            var topRightOfBlock = tool.GetTopRightOfBlock();
            // The front water face is at X = 0 unless the wall is Leaning with Manual placement.
            var blockTopLeftX = 0.0;
            var lastKagoPts = tool.GetBottomRightOfBlock();

            if (A.RetainingWall == RetainingWallType.Leaning &&
                A.KagoMethod == KagoMethodType.Manual)
            {
                // For a Manual-placed Leaning wall, the water face starts where the N1 slope from the
                // block's top-left reaches Y = 0. For example, top-left (1.0, 2.0) with N1 0.5
                // gives X = 0.0.
                blockTopLeftX = -topLeftOfBlock.Y * _applicationData.Value.N1 + topLeftOfBlock.X;
            }

            // Total front water depth. pwh1 is a triangle of width and height df whose right edge
            // lies on the water face.
            var df = A.Df + A.Hd;

            // 重心用水圧分布座標作成
            _pwh1Points = new List<Vector>();

            _pwh1Points.Add(new Vector(blockTopLeftX - df, 0));
            _pwh1Points.Add(new Vector(blockTopLeftX, df));
            _pwh1Points.Add(new Vector(blockTopLeftX, 0));
            _pwh1Points.Add(_pwh1Points[0]);

            // 重心用水圧分布座標作成
            var n1WaterWidth = df * A.N1;
            _pwv1Points = new List<Vector>();

            _pwv1Points.Add(new Vector(blockTopLeftX, 0));
            _pwv1Points.Add(new Vector(blockTopLeftX, df));
            _pwv1Points.Add(new Vector(blockTopLeftX + n1WaterWidth, df));
            _pwv1Points.Add(_pwv1Points[0]);

            if (A.KagoMethod == KagoMethodType.Manual)
            {
                // For Manual, the slope is measured to point [2] of the last placement polygon in
                // the first row. RowN[0] must be at least 1.
                lastKagoPts = R.KagoPlacementPolygons[A.RowN[0] - 1].Points[2];
            }

            // Slope from the reference point to the block's top-right. The two X values must
            // differ for it to be finite.
            var n3 = (topRightOfBlock.Y - lastKagoPts.Y) / (topRightOfBlock.X - lastKagoPts.X);
            var lastPoint2 = tool.GetBottomRightOfBlock();
            if (A.KagoMethod == KagoMethodType.Manual &&
                A.RetainingWall == RetainingWallType.Leaning)
            {
                // Manual Leaning walls move the base to where that slope line reaches Y = 0. For
                // example, top-right (4, 2) with n3 = 2 gives X = 4 − 1 = 3.
                lastPoint2 = new Vector(topRightOfBlock.Y / -n3 + (topRightOfBlock.X), 0);
            }

            // 重心用水圧分布座標作成
            var n2WaterHeight = A.H2;
            var h2 = A.H2;
            // With a water shield the back water height is H2. Otherwise it is the front depth Df
            // + Hd.
            if (A.ConsidersWaterShield)
            {
                h2 = A.H2;
            }
            else
            {
                n2WaterHeight = A.Df + A.Hd;
                h2 = n2WaterHeight;
            }

            _pwv2Points = new List<Vector>();

            _pwv2Points.Add(new Vector(0, 0));
            // The second point lies on the slope line at the water height. For example, height 2
            // and n3 = 4 give X = 0.5.
            _pwv2Points.Add(new Vector(n2WaterHeight / n3, n2WaterHeight));
            // A negative Alpha in row 0 drops the third point straight down to Y = 0. Otherwise
            // the third point is (0, height), above the base.
            if (R.EachRow[0].Alpha < 0)
            {
                _pwv2Points.Add(new Vector(_pwv2Points.Last().X, 0));
            }
            else
            {
                _pwv2Points.Add(new Vector(_pwv2Points[0].X, n2WaterHeight));
            }

            _pwv2Points.Add(_pwv2Points[0]);

            // The triangle is built at the origin and then moved to the base point lastPoint2.
            for (var i = 0; i < _pwv2Points.Count; i++)
            {
                _pwv2Points[i] = _pwv2Points[i] + lastPoint2;
            }
            // The rightmost back-water X, clamped so it is never below 0, places the back
            // horizontal triangle.
            var maxWx = 0.0;
            foreach (var location in _pwv2Points)
            {
                maxWx = Math.Max(maxWx, location.X);
            }

            // A right triangle rising h2 at maxWx and sloping out h2 to the right. For example,
            // maxWx = 5 and h2 = 2 give (5,0), (5,2), (7,0), (5,0).
            _pwh2Points = new List<Vector>();
            _pwh2Points.Add(new Vector(maxWx, 0));
            _pwh2Points.Add(_pwh2Points[0] + new Vector(0, h2));
            _pwh2Points.Add(_pwh2Points[1] + new Vector(h2, -h2));
            _pwh2Points.Add(_pwh2Points[0]);
        }

        #endregion


        #region 作図項目群
        /// <summary>
        /// Draws a fixed 1000 by 500 rectangle centred on X = 0 and lying below Y = 0, independent
        /// of any input data.
        /// </summary>
        public void AddGroundLayer(IEnLayer layer)
        {
            // 地面
            var start = new Vector(0, 0);

            // 元の地面サイズ
            var originalSize = new SizeD(1000, 500);

            // 元の地面位置
            var originalStart = new Vector(-originalSize.Width / 2, 0);

            var a = new Vector(originalSize.Width, 0);
            var b = new Vector(0, -originalSize.Height);
            var c = new Vector(-originalSize.Width, 0);
            var d = new Vector(0, originalSize.Height);

            // 土台地面
            var points = new List<Vector>();
            points.Add(start + originalStart);
            points.Add(points.Last() + a);
            points.Add(points.Last() + b);
            points.Add(points.Last() + c);
            points.Add(points.Last() + d);
            // The fifth point already returns to the start, and the start is added once more after
            // it.
            points.Add(points[0]);

            layer.Add(new EnPolygon(points, DrawTools2.GetPen("透明ペン"), DrawTools2.GetBrush("地面ブラシ")));
        }


        /// <summary>
        /// Draws a ground band from Y = 0 down to 100 screen units, converted by ScreenScale and
        /// PaperScreen. The isForReport parameter defaults to false and is independent of the
        /// _isForReport field.
        /// </summary>
        public void AddGroundForReport(IEnLayer layer, bool isForReport = false)
        {
            var tool = new KagoDrawingTools(_applicationData.Value, _resultData.Value);

            var size = GetDrawingLocalAreaSize();

            // The left edge sits 60 screen units past the block's bottom-left, or WaterLeftWidth
            // when front water is considered.
            var leftSideX = tool.GetBottomLeftOfBlock().X - 60 / ScreenScale / PaperScreen;
            if (_applicationData.Value.ConsidersFrontWater)
            {
                leftSideX = tool.GetBottomLeftOfBlock().X - WaterLeftWidth / ScreenScale / PaperScreen;
            }

            double rightSideX;
            // The right edge is chosen in priority order: a positive GroundRightWidth first, then
            // BackFruidLineMarginWidth for reports without earth pressure, and otherwise the width
            // from GetDrawingLocalAreaSize used directly as the X.
            if (0 < GroundRightWidth)
            {
                rightSideX = tool.GetRightSideX() + GroundRightWidth / ScreenScale / PaperScreen;
            }
            else if (isForReport && !_applicationData.Value.ConsidersEarthPressure)
            {
                rightSideX = tool.GetRightSideX() + BackFruidLineMarginWidth / ScreenScale / PaperScreen;
            }
            else
            {
                rightSideX = size.Width;
            }

            // 地面
            var points = new List<Vector>();
            // Five points with the last repeating the first form a closed rectangle.
            points.Add(new Vector(leftSideX, 0));
            points.Add(new Vector(rightSideX, 0));
            points.Add(new Vector(rightSideX, -100 / ScreenScale / PaperScreen));
            points.Add(new Vector(leftSideX, -100 / ScreenScale / PaperScreen));
            points.Add(new Vector(leftSideX, 0));

            layer.Add(new EnPolygon(points, DrawTools2.GetPen("透明ペン"), DrawTools2.GetBrush("地面ブラシ")));
        }
        #endregion
    }
}
