/*
 * Builds the drawing entities for the soil behind a gabion retaining block, its surcharge load and
 * the front water, and adds them to a caller-supplied layer. Each public method reads the current
 * input and result data, asks KagoDrawingTools for block corners, and takes the back-soil outline
 * from getBackSoilUpperPoints or getBackSoilPoints. Screen-sized offsets are divided by
 * ScreenScale and PaperScreen so they keep a fixed size on screen at any zoom. Visibility flags
 * decide which dimensions appear and on which row. Values shown in labels are the input values
 * multiplied by 1000.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

using Dorlevel.Applications.FutonKago.Forms.Drawers;
using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Geometry;
using Dorlevel.Drawing.Entities;

namespace Dorlevel.Applications.FutonKago.Forms.Drawers
{
    public partial class FigureGenerator
    {
        #region メソッド

        public void AddQLayer(IEnLayer layer)
        {
            // Indices 3 and 4 of this list mark the start of the surcharge zone and its far right
            // end; later steps rely on that layout.
            List<Vector> behindSoilUpperPoints = getBackSoilUpperPoints();

            if (this.qVisible)
            {
                string downLoadTemplate = "";
                // The load starts L1 to the right of point 3, past the berm covered by the L1
                // dimension.
                var dimSubStart = behindSoilUpperPoints[3] + new Vector(_applicationData.Value.L1, 0);
                var dimSubEnd = behindSoilUpperPoints[4];

                // When L2 is shown, the load ends L2 to the right of point 3 instead of at the
                // outline's end. The right arrow is then closed off below.
                if (l2Visible)
                {
                    dimSubEnd = behindSoilUpperPoints[3] + new Vector(_applicationData.Value.L2, 0);
                }

                // The two 20-pixel sizes are turned into model units like every other screen offset.
                var surchargeText = EnSurchargeLoad.CreateInEvenIntervlalsMode2(
                    dimSubStart,
                    dimSubEnd,
                    string.Format(string.Format(downLoadTemplate, _applicationData.Value.Q)),
                    (20 / this.ScreenScale / this.PaperScreen),
                    (20 / this.ScreenScale / this.PaperScreen),
                    20,
                    DrawTools2.GetPen("上載荷重ペン"), DrawTools2.GetPen("上載荷重矢印ペン"), DrawTools2.GetFont("寸法線フォント"), DrawTools2.GetBrush("上載荷重ブラシ"));
                // The right end is closed only when the load stops at L2 rather than at the
                // drawing edge.
                surchargeText.CloseRightArrow = l2Visible;
                layer.Add(surchargeText);
            }
        }

        /// <summary>
        /// 背面の土のBc寸法線とN3勾配を描画します。
        /// </summary>
        /// <param name="layer"></param>
        /// <param name="isForReport"></param>
        public void AddBackSoilForCuttingDimensionLineLayer(IEnLayer layer, bool isForReport = false)
        {
            // Draws the Bc width dimension along the ground line and the 1:N3 slope label for a
            // cut behind the block.
            var ad = _applicationData.Value;
            var ard = _resultData.Value;

            KagoDrawingTools tools = new KagoDrawingTools(ad, ard);

            Vector smallLeft;
            // For a Free wall the Bc line starts at the existing block width on the
            // baseline; otherwise it starts at the bottom-right corner of the block.
            if (ad.RetainingWall == RetainingWallType.Free)
            {
                smallLeft = new Vector(_applicationData.Value.ExistingBlockWidth, 0);
            }
            else
            {
                smallLeft = tools.GetBottomRightOfBlock();
            }
            // large is the right end of Bc and the foot of the N3 slope. For example, Bc = 1.5
            // puts it 1.5 model units right of smallLeft.
            var large = smallLeft + new Vector(ad.Bc, 0);

            // Bc寸法
            if (0 < ad.Bc)
            {
                var dimBcTemplate = isForReport ? "Bc={0}" : "{0}";
                // The negative offset places the line below the measured points, 30 screen units
                // away. The label is Bc × 1000, e.g. 1.5 shows "1500".
                var dimBc = new EnHorizontalDimensionLine(smallLeft, large, -30 / ScreenScale / PaperScreen,
                    string.Format(string.Format(dimBcTemplate, ad.Bc * 1000d)), DrawTools2.GetFont("寸法線フォント"), DrawTools2.GetBrush("寸法線ブラシ"), DrawTools2.GetPen("寸法線矢印ペン"), DrawTools2.GetPen("寸法線ペン"));
                dimBc.DistanceOfAssistLine = DrawTools2.Get<double>("寸法線-補助線離れ") / ScreenScale;
                dimBc.ExtensionLength = DrawTools2.Get<double>("寸法線-補助線延長") / ScreenScale;
                if (isForReport)
                {
                    dimBc.TextLineAlignment = StringAlignment.Far;
                }
                layer.Add(dimBc);
            }

            // a stays empty unless the slope ray crosses the soil outline. The check after the
            // loop relies on that.
            Vector a = Vector.Empty;
            // バックの土の図形。
            List<Vector> background = getBackSoilPoints();
            // Only segments from index 1 to the next-to-last point are tested, so the first and
            // last edges of the outline are never hit. The first crossing found wins.
            for (int i = 1; i < background.Count - 1; i++)
            {
                Vector intersection = new Vector();
                // The ray is made twice the total height H1 + H0 so that it reaches past the soil
                // top. For example, H0 = 3, H1 = 1 and N3 = 0.5 give diff = 8 and far = large +
                // (4, 8).
                var diff = (ad.H1 + ad.H0) * 2;
                var far = large + new Vector(ad.N3 * diff, diff);
                if (Dorlevel.Geometry.GeoUtils.GetIntersection(
                    large, far,
                    background[i], background[i + 1],
                    ref intersection))
                {
                    a = intersection;
                    break;
                }
            }

            var dimH0HTemplate = isForReport ? "1 : {0:0.00}（N3）" : "1 : {0:0.00}";

            var dimH0HFirst = large;
            var dimH0HSecond = new Vector();
            // With no crossing, the label segment is cut off at height H1 + H0 on the same slope.
            // With the numbers above, that is large + (2, 4).
            if (!a.IsEmpty)
            {
                dimH0HSecond = a;
            }
            else
            {
                var most = ad.H1 + ad.H0;
                dimH0HSecond = large + new Vector(most * ad.N3, most);
            }

            // The label sits at the midpoint of the slope segment, whichever end was chosen.
            var n3Text = new EnFixedFontSizeText(
                               string.Format(dimH0HTemplate, _applicationData.Value.N3),
                               (Vector.Middle(dimH0HFirst, dimH0HSecond)),
                               DrawTools2.GetFont("寸法線フォント"),
                               DrawTools2.GetBrush("寸法線ブラシ"));
            n3Text.Alignment = StringAlignment.Center;
            n3Text.LineAlignment = StringAlignment.Far;
            // The segment angle is negated and converted to degrees so the text lies along the
            // slope.
            n3Text.Angle = -MathUtils.ToDegrees((dimH0HSecond - dimH0HFirst).Angle);
            layer.Add(n3Text);
        }

        /// <summary>
        /// 背面の土の寸法線をレイヤーに追加します。
        /// </summary>
        /// <param name="layer"></param>
        /// <param name="isForReport"></param>
        public void AddBackSoilDimensionLineLayer(IEnLayer layer, bool isForReport = false)
        {
            // Adds the back-soil dimensions (L2, H0, existing block height, slope, Bt, L1, B1) and
            // the labeled surcharge load. Each one depends on its visibility flag or input option.
            var ad = _applicationData.Value;
            var ard = _resultData.Value;

            KagoDrawingTools tools = new KagoDrawingTools(ad, ard);

            // 背面の土の上端の点。
            List<Vector> behindSoilUpperPoints = getBackSoilUpperPoints();

            // distance is the screen offset of the vertical dimensions to the left of the block.
            // For example, with front water and WaterLeftWidth = 30 it becomes 110, and 150 for a
            // Free wall whose heights differ.
            int distance = 40;
            if (ad.ConsidersFrontWater)
            {
                // With front water, the vertical dimensions move past the water fill, which
                // reaches WaterLeftWidth left of the block in AddWaterLayer.
                distance = 80 + WaterLeftWidth;
            }
            if (_applicationData.Value.RetainingWall == RetainingWallType.Free)
            {// 止水矢板の場合
                // When the last border point and the top point of the last gabion polygon differ
                // in height, the existing-block height dimension is added on the same X. The
                // offset is widened by 40 for that case.
                if (1e-10 < Math.Abs(ard.KagoPlacementPolygons.Last()[1].Y - _applicationData.Value.BackBorderLine.Last().Y))
                {
                    distance += 40;
                }
            }

            // 小段離れ
            if (l2Visible && this.qVisible)
            {
                var down2DimTemplate = isForReport ? "L2={0}" : "{0}";
                // Inside this branch qVisible is true, so the second point is always raised 29
                // screen units. The first point is raised only when L1 is hidden.
                var down2DimFirst = behindSoilUpperPoints[3] + new Vector(0, !l1Visible && this.qVisible ? 29 / ScreenScale / PaperScreen : 0);
                var down2DimSecond = behindSoilUpperPoints[3] + new Vector(_applicationData.Value.L2, 0) + new Vector(0, this.qVisible ? 29 / ScreenScale / PaperScreen : 0);
                // L2 sits on the highest row, 85 screen units above point 3. That is the row Bt,
                // the slope width and B1 move to when L2 is shown.
                var down2Dim = new EnHorizontalDimensionLine(down2DimFirst, down2DimSecond, behindSoilUpperPoints[3].Y + (85 / ScreenScale / PaperScreen),
                    string.Format(string.Format(down2DimTemplate, _applicationData.Value.L2 * 1000d)), DrawTools2.GetFont("寸法線フォント"), DrawTools2.GetBrush("寸法線ブラシ"), DrawTools2.GetPen("寸法線矢印ペン"), DrawTools2.GetPen("寸法線ペン"));
                down2Dim.DistanceOfAssistLine = DrawTools2.Get<double>("寸法線-補助線離れ") / ScreenScale;
                down2Dim.ExtensionLength = DrawTools2.Get<double>("寸法線-補助線延長") / ScreenScale;
                layer.Add(down2Dim);
            }

            // H0寸法
            if (h0Visible)
            {
                var dimHwDimTemplate = isForReport ? "H0={0}" : "{0}";
                Vector leftOfWaterShield = tools.GetBottomLeftOfBlock();

                // The H0 dimension runs from the block's left edge at the height of soil point 1
                // up to point 3.
                var dimHwDimHFirst = new Vector(tools.GetTopLeftOfBlock().X, behindSoilUpperPoints[1].Y);
                var dimHwDimHSecond = behindSoilUpperPoints[3];

                var dimHwDimH = new EnVerticalDimensionLine(dimHwDimHFirst, dimHwDimHSecond, leftOfWaterShield.X - (distance / ScreenScale / PaperScreen),
                    string.Format(string.Format(dimHwDimTemplate, _applicationData.Value.H0 * 1000d)), DrawTools2.GetFont("寸法線フォント"), DrawTools2.GetBrush("寸法線ブラシ"), DrawTools2.GetPen("寸法線矢印ペン"), DrawTools2.GetPen("寸法線ペン"));
                dimHwDimH.DistanceOfAssistLine = DrawTools2.Get<double>("寸法線-補助線離れ") / ScreenScale;
                dimHwDimH.DistanceOfTextOnScreen = DrawTools2.Get<double>("寸法線-テキスト離れ");
                dimHwDimH.ExtensionLength = DrawTools2.Get<double>("寸法線-補助線延長") / ScreenScale;
                if (isForReport)
                {
                    // For reports, the text goes to the far side of the line and uses the spacing
                    // for text placed below.
                    dimHwDimH.DistanceOfTextOnScreen = DrawTools2.Get<double>("寸法線-下配置テキスト離れ");
                    dimHwDimH.TextLineAlignment = StringAlignment.Far;
                }
                layer.Add(dimHwDimH);

                // 止水矢板リージョン

                if (_applicationData.Value.RetainingWall == RetainingWallType.Free)
                {
                    // The existing-block height dimension ends at the H0 start point by default.
                    // When the border line's last point is higher than the gabion top point, it
                    // ends at that point's X instead.
                    Vector existingBlockRightTop = dimHwDimHFirst;
                    if (1e-10 < _applicationData.Value.BackBorderLine.Last().Y - ard.KagoPlacementPolygons.Last()[1].Y)
                    {
                        existingBlockRightTop = new Vector(_applicationData.Value.BackBorderLine.Last().X, dimHwDimHFirst.Y);
                    }
                    // The height check is symmetric here, so a border that is lower also gets its
                    // own dimension. The label is the border's last Y × 1000 with no decimals.
                    if (1e-10 < Math.Abs(
                                        ard.KagoPlacementPolygons.Last()[1].Y -
                                        _applicationData.Value.BackBorderLine.Last().Y))
                    {
                        // 既設ブロック高さ
                        var existingBlockHeightDim = new EnVerticalDimensionLine(leftOfWaterShield, existingBlockRightTop,
                                leftOfWaterShield.X - (distance / ScreenScale / PaperScreen),
                                string.Format(string.Format("{0:0}", _applicationData.Value.BackBorderLine.Last().Y * 1000d)), DrawTools2.GetFont("寸法線フォント"), DrawTools2.GetBrush("寸法線ブラシ"), DrawTools2.GetPen("寸法線矢印ペン"), DrawTools2.GetPen("寸法線ペン"));
                        existingBlockHeightDim.DistanceOfAssistLine = DrawTools2.Get<double>("寸法線-補助線離れ") / ScreenScale;
                        existingBlockHeightDim.DistanceOfTextOnScreen = DrawTools2.Get<double>("寸法線-テキスト離れ");
                        existingBlockHeightDim.ExtensionLength = DrawTools2.Get<double>("寸法線-補助線延長") / ScreenScale;
                        layer.Add(existingBlockHeightDim);
                    }
                }


                // 勾配
                if (!isForReport)
                {
                    var n2 = new EnFixedFontSizeText(string.Format(isForReport ? "1 : {0:0.00}（N2）" : "1 : {0:0.00}", _applicationData.Value.N2), Vector.Middle(behindSoilUpperPoints[2], behindSoilUpperPoints[3]), DrawTools2.GetFont("寸法線フォント"), DrawTools2.GetBrush("寸法線ブラシ"));
                    n2.Angle = -MathUtils.ToDegrees((behindSoilUpperPoints[3] - behindSoilUpperPoints[2]).Angle);
                    n2.Alignment = StringAlignment.Center;
                    n2.LineAlignment = StringAlignment.Near;
                    // The text width is capped at the on-paper length of the slope segment between
                    // points 2 and 3.
                    n2.MaxTextWidthOnPaper = (behindSoilUpperPoints[3] - behindSoilUpperPoints[2]).Magnitude * this.ScreenScale;
                    layer.Add(n2);
                }

                // 法面の水平寸法
                var dimHwDimWidthText = string.Format("{0}", _applicationData.Value.H0 * _applicationData.Value.N2 * 1000d);
                var dimHwDimW = new EnHorizontalDimensionLine(behindSoilUpperPoints[2],
                    behindSoilUpperPoints[3] + new Vector(0, !l1Visible && this.qVisible ? 29 / ScreenScale / PaperScreen : 0),
                    behindSoilUpperPoints[3].Y + ((60 + (l2Visible ? 25 : 0)) / ScreenScale / PaperScreen),
                    dimHwDimWidthText, DrawTools2.GetFont("寸法線フォント"), DrawTools2.GetBrush("寸法線ブラシ"), DrawTools2.GetPen("寸法線矢印ペン"), DrawTools2.GetPen("寸法線ペン"));
                dimHwDimW.DistanceOfAssistLine = DrawTools2.Get<double>("寸法線-補助線離れ") / ScreenScale;
                dimHwDimW.ExtensionLength = DrawTools2.Get<double>("寸法線-補助線延長") / ScreenScale;
                // When the text is not kept above the line, it moves to the far side, 2 screen
                // units away.
                if (!isH0wDimensionTextUpper)
                {
                    dimHwDimW.TextLineAlignment = StringAlignment.Far;
                    dimHwDimW.DistanceOfTextOnScreen = 2;
                }
                layer.Add(dimHwDimW);
            }

            // Bt
            if (btVisible)
            {
                var dimBtTemplate = isForReport ? "Bt={0}" : "{0}";
                var dimBtFirst = behindSoilUpperPoints[1];
                // Bt spans soil points 1 to 2. The right end is raised the same 29 screen units as
                // the other dimensions ending at the surcharge zone.
                var dimBtSecond = behindSoilUpperPoints[2] + new Vector(0, !l1Visible && this.qVisible ? 29 / ScreenScale / PaperScreen : 0);

                var dimBt = new EnHorizontalDimensionLine(dimBtFirst, dimBtSecond, behindSoilUpperPoints[3].Y + ((60 + (l2Visible ? 25 : 0)) / ScreenScale / PaperScreen),
                    string.Format(string.Format(dimBtTemplate, _applicationData.Value.Bt * 1000d)), DrawTools2.GetFont("寸法線フォント"), DrawTools2.GetBrush("寸法線ブラシ"), DrawTools2.GetPen("寸法線矢印ペン"), DrawTools2.GetPen("寸法線ペン"));
                dimBt.DistanceOfAssistLine = DrawTools2.Get<double>("寸法線-補助線離れ") / ScreenScale;
                dimBt.ExtensionLength = DrawTools2.Get<double>("寸法線-補助線延長") / ScreenScale;
                if (!isBtDimensionTextUpper)
                {
                    dimBt.TextLineAlignment = StringAlignment.Far;
                    dimBt.DistanceOfTextOnScreen = 2;
                }
                layer.Add(dimBt);
            }

            // 小段
            if (l1Visible && this.qVisible)
            {
                var down1DimTemplate = isForReport ? "L1={0}" : "{0}";
                var down1DimFirst = behindSoilUpperPoints[3];
                var down1DimSecond = behindSoilUpperPoints[3] + new Vector(_applicationData.Value.L1, 0);
                // Only the L1 end is raised, since the surcharge arrows start there.
                var down1Dim = new EnHorizontalDimensionLine(down1DimFirst, down1DimSecond + new Vector(0, this.qVisible ? 29 / ScreenScale / PaperScreen : 0),
                    behindSoilUpperPoints[3].Y + ((60) / ScreenScale / PaperScreen),
                    string.Format(string.Format(down1DimTemplate, _applicationData.Value.L1 * 1000d)), DrawTools2.GetFont("寸法線フォント"), DrawTools2.GetBrush("寸法線ブラシ"), DrawTools2.GetPen("寸法線矢印ペン"), DrawTools2.GetPen("寸法線ペン"));
                down1Dim.DistanceOfAssistLine = DrawTools2.Get<double>("寸法線-補助線離れ") / ScreenScale;
                down1Dim.ExtensionLength = DrawTools2.Get<double>("寸法線-補助線延長") / ScreenScale;
                if (!isL1DimensionTextUpper)
                {
                    down1Dim.TextLineAlignment = StringAlignment.Far;
                    down1Dim.DistanceOfTextOnScreen = 2;
                }
                layer.Add(down1Dim);
            }

            // 上載荷重
            if (this.qVisible)
            {
                // The label shows Q with one decimal, e.g. Q = 10 gives "q=10.0(kN/㎡)" in reports.
                string downLoadTemplate = isForReport ? "q={0:0.0}(kN/㎡)" : "{0:0.0}(kN/㎡)";
                var dimSubStart = behindSoilUpperPoints[3] + new Vector(_applicationData.Value.L1, 0);
                var dimSubEnd = behindSoilUpperPoints[4];

                if (l2Visible)
                {
                    dimSubEnd = behindSoilUpperPoints[3] + new Vector(_applicationData.Value.L2, 0);
                }

                var surchargeText = EnSurchargeLoad.CreateInEvenIntervlalsMode2(
                    dimSubStart,
                    dimSubEnd,
                    string.Format(string.Format(downLoadTemplate, _applicationData.Value.Q)),
                    (20 / this.ScreenScale / this.PaperScreen),
                    (20 / this.ScreenScale / this.PaperScreen),
                    20,
                    DrawTools2.GetPen("上載荷重ペン"), DrawTools2.GetPen("上載荷重矢印ペン"), DrawTools2.GetFont("寸法線フォント"), DrawTools2.GetBrush("上載荷重ブラシ"));
                surchargeText.CloseRightArrow = l2Visible;
                layer.Add(surchargeText);
            }

            // B1 is drawn only when earth pressure is considered. The same option also changes the
            // water fill's right edge in AddWaterLayer.
            if (_applicationData.Value.ConsidersEarthPressure)
            {
                // B1寸法
                var dimBFirst = tools.GetTopLeftOfBlock();
                var dimBSecondOrigin = tools.GetTopRightOfBlock();
                var dimBSecond = dimBSecondOrigin;

                if (_applicationData.Value.RetainingWall == RetainingWallType.Free)
                {
                    // For a Free wall whose border ends left of the gabion's top-right point at a
                    // different height, the right extension point drops or rises to the border's
                    // height. The label always stays the block's top width × 1000.
                    if (_applicationData.Value.BackBorderLine.Last().X < ard.KagoPlacementPolygons.Last()[2].X)
                    {
                        if (1e-10 < Math.Abs(_applicationData.Value.BackBorderLine.Last().Y - ard.KagoPlacementPolygons.Last()[2].Y))
                        {
                            dimBSecond = new Vector(dimBSecondOrigin.X, _applicationData.Value.BackBorderLine.Last().Y);
                        }
                    }
                }

                var dimB = new EnHorizontalDimensionLine(dimBFirst, dimBSecond + new Vector(0, !l1Visible && this.qVisible ? 29 / ScreenScale / PaperScreen : 0),
                    behindSoilUpperPoints[3].Y + ((60 + (l2Visible ? 25 : 0)) / ScreenScale / PaperScreen),
                    string.Format((isForReport ? "B1={0}" : "{0}"), tools.GetTopWidthOfBlock() * 1000d),
                    DrawTools2.GetFont("寸法線フォント"),
                    DrawTools2.GetBrush("寸法線ブラシ"),
                    DrawTools2.GetPen("寸法線矢印ペン"),
                    DrawTools2.GetPen("寸法線ペン"));
                dimB.DistanceOfAssistLine = DrawTools2.Get<double>("寸法線-補助線離れ") / ScreenScale;
                dimB.ExtensionLength = DrawTools2.Get<double>("寸法線-補助線延長") / ScreenScale;
                layer.Add(dimB);
            }
        }

        /// <summary>
        /// 水位と遮水シートをレイヤーに追加します。
        /// </summary>
        /// <param name="layer"></param>
        public void AddWaterLayer(IEnLayer layer)
        {
            // Draws the front water fill and level line, and when a water shield is set, the
            // shield outline and a second fill up to H2. Nothing is drawn unless front water is
            // considered.
            var ad = _applicationData.Value;
            var ard = _resultData.Value;

            KagoDrawingTools tools = new KagoDrawingTools(ad, ard);
            
            // ブロックの左下の座標。
            Vector waterLeft = tools.GetBottomLeftOfBlock();
            List<Vector> waterBackSoilUpperPoints = getBackSoilUpperPoints();
            // The fill starts WaterLeftWidth screen units left of the block's bottom-left corner.
            var waterLeftX = waterLeft.X - (WaterLeftWidth / ScreenScale / PaperScreen);
            // The front water level is Hd + Df above the baseline.
            var waterPlacementH = _applicationData.Value.Hd + _applicationData.Value.Df;

            if (_applicationData.Value.ConsidersFrontWater)
            {
                if (!_applicationData.Value.ConsidersWaterShield)
                {
                    if (hdVisible || dfVisible)
                    {
                        // 遮水シートを表示しない場合。
                        // 塗りつぶしと水位線。
                        var waterRectanglePointsRightX = 0d;
                        // The right edge of the fill is chosen in order: GroundRightWidth past the
                        // block's right side if positive, else the end of the back-soil outline
                        // when earth pressure is considered, else WaterRightWidth past the right
                        // side.
                        if (0 < GroundRightWidth)
                        {
                            waterRectanglePointsRightX = tools.GetRightSideX() + (GroundRightWidth / ScreenScale / PaperScreen);
                        }
                        else
                        {
                            waterRectanglePointsRightX = _applicationData.Value.ConsidersEarthPressure ? waterBackSoilUpperPoints[4].X : tools.GetRightSideX() + (WaterRightWidth / ScreenScale / PaperScreen);
                        }

                        // The rectangle repeats its first point to close the outline. Its top
                        // edge, from index 1 to 2, is reused as the water line.
                        List<Vector> waterRectanglePoints = new Vector[]{
                            new Vector(waterLeftX, 0),
                            new Vector(waterLeftX,waterPlacementH),
                            new Vector(waterRectanglePointsRightX,waterPlacementH),
                            new Vector(waterRectanglePointsRightX, 0),
                            new Vector(waterLeftX, 0)
                        }.ToList();
                        // The transparent pen leaves only the fill visible. The level is shown by
                        // the separate line.
                        var waterRectangle = new EnPolygon(waterRectanglePoints, DrawTools2.GetPen("透明ペン"), DrawTools2.GetBrush("水位ブラシ"));
                        layer.Add(waterRectangle);

                        var waterMyLine = new EnLine(waterRectanglePoints[1], waterRectanglePoints[2], DrawTools2.GetPen("水位ペン"));
                        layer.Add(waterMyLine);
                    }

                }
                else
                {
                    // 遮水シートを表示する場合。

                    // 塗りつぶしと水位線。
                    if (hdVisible || dfVisible)
                    {
                        var waterShieldLeftX = waterLeftX;
                        // The water line stops where the shield crosses the level Hd + Df.
                        var waterShieldRightX = tools.GetWaterShieldX(_applicationData.Value.Hd + _applicationData.Value.Df);

                        // The fill follows the shield profile from height 0 to the water level. It
                        // then goes left to waterLeftX at the top, down to the baseline, and
                        // closes on the first shield point.
                        List<Vector> waterShieldRectanglePoints = tools.GetWaterShildPoints(0, waterPlacementH);
                        waterShieldRectanglePoints.Add(new Vector(waterShieldLeftX, waterPlacementH));
                        waterShieldRectanglePoints.Add(new Vector(waterShieldLeftX, 0));
                        waterShieldRectanglePoints.Add(waterShieldRectanglePoints[0]);
                        var waterRectangle = new EnPolygon(waterShieldRectanglePoints, DrawTools2.GetPen("透明ペン"), DrawTools2.GetBrush("水位ブラシ"));
                        layer.Add(waterRectangle);

                        var waterLine = new EnLine(new Vector(waterShieldLeftX, waterPlacementH), new Vector(waterShieldRightX, waterPlacementH), DrawTools2.GetPen("水位ペン"));
                        layer.Add(waterLine);
                    }


                    // A positive H2 adds a second fill on the other side of the shield, from the
                    // shield profile out to the same right edge used without a shield, up to
                    // height H2.
                    if (0 < _applicationData.Value.H2)
                    {
                        var h2WaterShieldRightX = tools.GetWaterShieldX(_applicationData.Value.H2);
                        var h2WaterShieldLeftX = 0d;
                        if (0 < GroundRightWidth)
                        {
                            h2WaterShieldLeftX = tools.GetRightSideX() + (GroundRightWidth / ScreenScale / PaperScreen);
                        }
                        else
                        {
                            h2WaterShieldLeftX = _applicationData.Value.ConsidersEarthPressure ? waterBackSoilUpperPoints[4].X : tools.GetRightSideX() + (WaterRightWidth / ScreenScale / PaperScreen);
                        }
                        List<Vector> h2WaterShieldRectanglePoints = tools.GetWaterShildPoints(0, _applicationData.Value.H2);
                        h2WaterShieldRectanglePoints.Add(new Vector(h2WaterShieldLeftX, _applicationData.Value.H2));
                        h2WaterShieldRectanglePoints.Add(new Vector(h2WaterShieldLeftX, 0));
                        h2WaterShieldRectanglePoints.Add(h2WaterShieldRectanglePoints[0]);
                        var waterRectangle = new EnPolygon(h2WaterShieldRectanglePoints, DrawTools2.GetPen("透明ペン"), DrawTools2.GetBrush("水位ブラシ"));
                        layer.Add(waterRectangle);

                        var waterLine = new EnLine(new Vector(h2WaterShieldRightX, _applicationData.Value.H2), new Vector(h2WaterShieldLeftX, _applicationData.Value.H2), DrawTools2.GetPen("水位ペン"));
                        layer.Add(waterLine);
                    }

                    // The shield outline always spans from 0 to the full block height with a
                    // transparent fill. It is added after the water fills.
                    var waterShieldLineProfile = new EnPolygon(tools.GetWaterShildPoints(0, tools.GetBlockHeight()), DrawTools2.GetPen("遮水シート線ペン"), DrawTools2.GetBrush("透明ブラシ"));
                    layer.Add(waterShieldLineProfile);
                }
            }

        }
        #endregion
    }
}
