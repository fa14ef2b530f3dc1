/*
 * Fills drawing layers for the kago layout figure. Each public method reads the shared input data
 * (_applicationData.Value) and the computed results (_resultData.Value), turns their point lists
 * into EnPolygon, EnLine, EnPolyline, text and dimension-line entities styled by keys looked up
 * through DrawTools2, and adds them to the layer passed in. Closed outlines are made by copying a
 * point list and appending its first point again. Offsets given in paper millimetres become
 * drawing units by dividing by PaperScreen and ScreenScale. AddBackSoilLayer hands the Free wall
 * type to AddBackSoilLayerForFreePlacement, and the back-soil methods share
 * getBackSoilUpperPoints, whose entries 1 to 4 form the upper soil line.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Dorlevel.Drawing.Entities;
using Dorlevel.Geometry;
using Dorlevel.Applications.FutonKago.Data;
using System.Drawing;
using Dorlevel.Applications.FutonKago.Files;
using Dorlevel.Applications.FutonKago.Calc;


namespace Dorlevel.Applications.FutonKago.Forms.Drawers
{
	/// <summary>
	/// 総合げ図の図形を作るクラスです。
	/// </summary>
	public partial class FigureGenerator
	{
		/// <summary>
		/// 背面境界線を追加します。
		/// </summary>
		/// <param name="layer"></param>
		public void AddBackBorderLineLayer(IEnLayer layer)
		{
			// The three automatic placement block lists are added in the order third, second,
			// first, each with its own pen and brush keys, and a null list is skipped.
			if(_applicationData.Value.ThirdAutoPlacementBlocks != null)
			{
                // 各ブロックを追加
                foreach (var block in _applicationData.Value.ThirdAutoPlacementBlocks)
                {
                    // 最初の座標を、最後の座標としてもう一度追加
                    var points = DeepCopyUtils.DeepCopy(block.Points);
                    // Reading points[0] requires every block to have at least one point.
                    points.Add(points[0]);

                    // 平面図に追加
                    var polygon = new EnPolygon(points, DrawTools2.GetPen("追加かごペン"), DrawTools2.GetBrush("追加かごブラシ"));
                    layer.Add(polygon);
                }
            }
            // Same closing-and-adding steps as above, using the pen and brush keys of the second
            // list.
            if (_applicationData.Value.SecondAutoPlacementBlocks != null)
            {
                // 各ブロックを追加
                foreach (var block in _applicationData.Value.SecondAutoPlacementBlocks)
                {
                    // 最初の座標を、最後の座標としてもう一度追加
                    var points = DeepCopyUtils.DeepCopy(block.Points);
                    points.Add(points[0]);

                    // 平面図に追加
                    var polygon = new EnPolygon(points, DrawTools2.GetPen("任意配置かごペン2"), DrawTools2.GetBrush("任意配置かごブラシ2"));
                    layer.Add(polygon);
                }
            }
            // Same closing-and-adding steps, using the pen and brush keys of the first list.
            if(_applicationData.Value.FirstAutoPlacementBlocks != null)
			{
                // 各ブロックを追加
                foreach (var block in _applicationData.Value.FirstAutoPlacementBlocks)
                {
                    // 最初の座標を、最後の座標としてもう一度追加
                    var points = DeepCopyUtils.DeepCopy(block.Points);
                    points.Add(points[0]);

                    // 平面図に追加
                    var polygon = new EnPolygon(points, DrawTools2.GetPen("任意配置かごペン1"), DrawTools2.GetBrush("任意配置かごブラシ1"));
                    layer.Add(polygon);
                }
            }
            // 背面境界線
            Polyline backBorderLine = _applicationData.Value.BackBorderLine;
            // The border is drawn only when it has two or more points. Its point list is passed
            // directly, without a copy or an appended closing point, and it is filled with the
            // transparent brush key.
            if (backBorderLine != null && 1 < backBorderLine.Points.Count)
            {
                var polyline = new EnPolygon(backBorderLine.Points, DrawTools2.GetPen("背面境界線ペン"), DrawTools2.GetBrush("透明ブラシ"));
                layer.Add(polyline);
            }

            // 任意配置の原点
            int halfLength = 20;// mm
            // halfLength is in paper millimetres, and dividing by PaperScreen and ScreenScale
            // turns it into drawing units. Each axis of the origin cross therefore spans 40 mm on
            // paper, centred on (0, 0), whatever the zoom.
            Vector left = new Vector(-halfLength, 0) / PaperScreen / ScreenScale;
            Vector right = new Vector(halfLength, 0) / PaperScreen / ScreenScale;
            Vector bottom = new Vector(0, -halfLength) / PaperScreen / ScreenScale;
            Vector top = new Vector(0, halfLength) / PaperScreen / ScreenScale;
            EnLine xAxis = new EnLine(left, right, DrawTools2.GetPen("任意配置原点ペン"));
            EnLine yAxis = new EnLine(bottom, top, DrawTools2.GetPen("任意配置原点ペン"));
            layer.Add(xAxis);
            layer.Add(yAxis);

            // "(0, 0)" テキスト
            var text = new EnFixedFontSizeText("(0, 0)", new Vector(0, 0), DrawTools2.GetFont("任意配置原点フォント"), DrawTools2.GetBrush("任意配置原点ブラシ"));
            // Near horizontal and Far vertical alignment, with the screen offset of (6, 4), place
            // the label beside the origin cross instead of centring it on the crossing point.
            text.Alignment = StringAlignment.Near;
            text.LineAlignment = StringAlignment.Far;
            text.OffsetOnScreen = new Vector(6, 4);
            layer.Add(text);
        }
        /// <summary>
        /// かご組図のレイヤーの図形を追加します。
        /// </summary>
        /// <param name="layer"></param>
        public void AddKagoLayoutLayer(IEnLayer layer)
        {
            // With no computed placement polygons the layer is left unchanged. Otherwise each
            // polygon is closed on a copy of its points and filled with the kago pen and brush.
            if (_resultData.Value.KagoPlacementPolygons != null)
            {
                foreach (var polygon in _resultData.Value.KagoPlacementPolygons)
                {
                    // 座標データのコピーを作成します。
                    var points = DeepCopyUtils.DeepCopy(polygon.Points);

                    // 最初の座標を、最後の座標としてもう一度追加します。
                    points.Add(points[0]);

                    var drawingEntity = new EnPolygon(points, DrawTools2.GetPen("かごペン"), DrawTools2.GetBrush("かごブラシ"));
                    layer.Add(drawingEntity);
                }
            }
        }
        /// <summary>
        /// かご組図の寸法線レイヤーの図形を追加します。
        /// </summary>
        /// <param name="layer"></param>
        public void AddKagoLayoutDimensionLineLayer(IEnLayer layer, bool isForReport = false)
        {
            FutonKagoApplicationData data1 = _applicationData.Value;
            FutonKagoApplicationResultData result = _resultData.Value;
            KagoDrawingTools tools = new KagoDrawingTools(data1, result);
            // currentOrder is the position of the current input step in the input flow order. It
            // is compared below with the position of the BackSoil step.
            int currentOrder = _getInputFlowOrder()[_fileData.Value.CurrentInputFlowStep];
            // 右端のかご番号
            int rightKago = 0;
            // rightKago sums RowN over every row except the last. With RowN = {3, 2, 1} it becomes
            // 3 + 2 = 5, the index of the first polygon of the last row when KagoPlacementPolygons
            // lists rows in order. A RowN of length 0 or 1 leaves it at 0.
            for (int t = 0; t < _applicationData.Value.RowN.Length - 1; ++t)
            {
                rightKago += _applicationData.Value.RowN[t];
            }


            // 段別の笠さげの寸法線
            // H1==========================================================================================================================

            // 土の線の左端の座標
            var topLeft = tools.GetTopLeftOfBlock();

            // 最上段の右端の座標
            var topRight = tools.GetTopRightOfBlock();

            // 土の線の左端よりどれだけ左に下げてH1の線を入れるか[mm]
            int h1Rate = 40;
            if (data1.ConsidersFrontWater)
            {
                // With front water the H1 line moves further left by WaterLeftWidth, the same
                // width AddFrontSoilLayer uses to extend the water area left of the block.
                h1Rate = 80 + WaterLeftWidth;
            }

            // 上端に「1段のかご高さ」を追加する寸法線
            var h1LineP1 = result.KagoPlacementPolygons[0].Points[0];
            // The vertical dimension runs from point 0 of the first placement polygon to point 1
            // of polygon rightKago. KagoPlacementPolygons must therefore be non-null and hold more
            // than rightKago entries.
            var h1LineP2 = result.KagoPlacementPolygons[rightKago].Points[1];
            string format = isForReport ? "H1={0}" : "{0}";
            // The line sits h1Rate paper millimetres left of P1. Its text is N * H * 1000, for
            // example N = 3 and H = 0.5 give 1500. The inner Format fills the H1 prefix or a bare
            // number, and the outer Format, with no arguments, returns that text unchanged because
            // a plain number has no placeholders.
            var h1Line = new EnVerticalDimensionLine(h1LineP1, h1LineP2, h1LineP1.X - h1Rate / ScreenScale / PaperScreen,
                    string.Format(string.Format(format, this._applicationData.Value.N * this._applicationData.Value.H * 1000), new object[0]),
                    DrawTools2.GetFont("寸法線フォント"),
                    DrawTools2.GetBrush("寸法線ブラシ"),
                    DrawTools2.GetPen("寸法線矢印ペン"),
                    DrawTools2.GetPen("寸法線ペン"));
            // The assist-line gap and extension are divided only by ScreenScale. The text distance
            // is used as a screen value without scaling.
            h1Line.DistanceOfAssistLine = DrawTools2.Get<double>("寸法線-補助線離れ") / ScreenScale;
            h1Line.DistanceOfTextOnScreen = DrawTools2.Get<double>("寸法線-テキスト離れ");
            h1Line.ExtensionLength = DrawTools2.Get<double>("寸法線-補助線延長") / ScreenScale;
            layer.Add(h1Line);

            // B2==========================================================================================================================
            if (isForReport || (!isForReport && data1.RetainingWall == RetainingWallType.Gravity))
            {
                // 最下段のかご幅
                double bottomWidth = tools.GetBottomWidthOfBlock();

                // 最下段（0段目）の左端のかごから右端のかごまでの間を、「かご幅」で埋める寸法線
                var b2LineP1 = result.KagoPlacementPolygons[0].Points[0];
                // B2 spans from the bottom-left point of the first polygon to the bottom-right of
                // the block and is drawn 30 paper millimetres below. Its text is the bottom width
                // times 1000.
                var b2LineP2 = tools.GetBottomRightOfBlock();
                string format2 = isForReport ? "B2={0}" : "{0}";
                var b2Line = new EnHorizontalDimensionLine(b2LineP1, b2LineP2, -30 / ScreenScale / PaperScreen,
						string.Format(string.Format(format2, bottomWidth * 1000), new object[0]),
						DrawTools2.GetFont("寸法線フォント"),
						DrawTools2.GetBrush("寸法線ブラシ"),
						DrawTools2.GetPen("寸法線矢印ペン"),
						DrawTools2.GetPen("寸法線ペン"));
                b2Line.DistanceOfAssistLine = DrawTools2.Get<double>("寸法線-補助線離れ") / ScreenScale;
                b2Line.ExtensionLength = DrawTools2.Get<double>("寸法線-補助線延長") / ScreenScale;
                layer.Add(b2Line);
            }

            // B1==========================================================================================================================
            // 最上段かごの左端から最上段かごの右端までの間を、「上端かご幅」で埋める寸法線にする。
                // 笠ずりライン Y軸後方への距離
                if (!data1.ConsidersEarthPressure || _getInputFlowOrder()[InputFlowType.BackSoil] > currentOrder)
                {
                    var topLineP3 = topRight;
                    if (data1.RetainingWall == RetainingWallType.Free)
                    {
                        // For a Free wall, when the last back border point and point 1 of the last
                        // placement polygon differ in Y by more than 1e-10, B1 ends at the
                        // border's height instead of the block's top right.
                        if (1e-10 < Math.Abs(data1.BackBorderLine.Last().Y - result.KagoPlacementPolygons.Last().Points[1].Y))
                        {
                            topLineP3 = new Vector(topRight.X, data1.BackBorderLine.Last().Y);
                        }
                    }

                    string format1 = isForReport ? "B1={0}" : "{0}";
                    // The line is placed 40 paper millimetres above topLeft. Its text is the top
                    // width of the block times 1000, formatted in one step.
                    var topLine = new EnHorizontalDimensionLine(topLeft, topLineP3, topLeft.Y + 40 / ScreenScale / PaperScreen,
							string.Format(format1, tools.GetTopWidthOfBlock() * 1000),
							DrawTools2.GetFont("寸法線フォント"),
							DrawTools2.GetBrush("寸法線ブラシ"),
							DrawTools2.GetPen("寸法線矢印ペン"),
							DrawTools2.GetPen("寸法線ペン"));
                    topLine.DistanceOfAssistLine = DrawTools2.Get<double>("寸法線-補助線離れ") / ScreenScale;
                    topLine.ExtensionLength = DrawTools2.Get<double>("寸法線-補助線延長") / ScreenScale;
                    layer.Add(topLine);
                }

                // N1勾配の背面で斜面があるパターン

                if (!isForReport && data1.RetainingWall != RetainingWallType.Free)
                {
                    // The slope line runs down from topLeft to y = 0, moving N1 horizontally per
                    // unit of height. For topLeft = (2, 3) and N1 = 0.5 it starts at (2 - 3 * 0.5,
                    // 0) = (0.5, 0).
                    var gradientLineStart = new Vector(-topLeft.Y * _applicationData.Value.N1 + topLeft.X, 0);
                    var gradientLineEnd = topLeft;
                    var gradientLine = new EnLine(gradientLineStart, gradientLineEnd, DrawTools2.GetPen("勾配線ペン"));
                    layer.Add(gradientLine);
                    // The ratio label is placed at the midpoint of the slope line and rotated by
                    // the negated direction angle of that line in degrees.
                    var gradientText = new EnFixedFontSizeText(string.Format(isForReport ? "1 : {0:0.00}（N1）" : "1 : {0:0.00}", this._applicationData.Value.N1), Vector.Middle(gradientLineStart, gradientLineEnd), DrawTools2.GetFont("寸法線フォント"), DrawTools2.GetBrush("寸法線ブラシ"));
                    gradientText.Alignment = StringAlignment.Center;
                    gradientText.LineAlignment = StringAlignment.Near;
                    gradientText.Angle = -MathUtils.ToDegrees((gradientLineEnd - gradientLineStart).Angle);
                    layer.Add(gradientText);
                }
            }

        /// <summary>
        /// 壁面型のかご組図の寸法線レイヤーの図形を追加します。
        /// </summary>
        /// <param name="layer"></param>
        /// <param name="isForReport"></param>
        public void AddWallQuadrangleDimensionLineLayer(IEnLayer layer, bool isForReport = false)
        {
            // This method follows the same layout as the placement-based version, but takes its
            // corners from getKagoPoints. Points 0, 1, 2 and 3 are used as bottom-left, top-left,
            // top-right and bottom-right.
            int currentOrder = _getInputFlowOrder()[_fileData.Value.CurrentInputFlowStep];

            FutonKagoApplicationData applicationData = _applicationData.Value;

            // 四角の各点の座標を定義
            var points = getKagoPoints();

            // 左下の座標
            var p1 = points[0];

            // 左上の座標
            var p2 = points[1];

            // 土の線の左端よりどれだけ左に下げてH1の線を入れるか[mm]
            int h1Rate = 40;
            if (applicationData.ConsidersFrontWater)
            {
                // As in the placement-based version, front water pushes the H1 line further left
                // by WaterLeftWidth.
                h1Rate = 80 + WaterLeftWidth;
            }

            // 左縦寸法線
            // 左下の座標から左上の座標までの距離
            string format1 = isForReport ? "H1={0}" : "{0}";
            // The vertical line measures from p1 to p2, but its text is the input value H1 times
            // 1000, not a measured length.
            var verticalLine = new EnVerticalDimensionLine(p1, p2, -h1Rate / ScreenScale / PaperScreen,
                string.Format(format1, this._applicationData.Value.H1 * 1000),
                DrawTools2.GetFont("寸法線フォント"),
                DrawTools2.GetBrush("寸法線ブラシ"),
                DrawTools2.GetPen("寸法線矢印ペン"),
                DrawTools2.GetPen("寸法線ペン"));
            verticalLine.DistanceOfAssistLine = DrawTools2.Get<double>("寸法線-補助線離れ") / ScreenScale;
            verticalLine.DistanceOfTextOnScreen = DrawTools2.Get<double>("寸法線-テキスト離れ");
            verticalLine.ExtensionLength = DrawTools2.Get<double>("寸法線-補助線延長") / ScreenScale;
            layer.Add(verticalLine);

            // 横寸法線1
            if (!applicationData.ConsidersEarthPressure || _getInputFlowOrder()[InputFlowType.BackSoil] > currentOrder)
            {
                string format2 = isForReport ? "B1={0}" : "{0}";
                // B1 spans from the top-left to points[2], 40 paper millimetres above. Its text is
                // the input value B1 times 1000.
                var t = new EnHorizontalDimensionLine(p2, points[2], points[2].Y + 40 / ScreenScale / PaperScreen, string.Format(format2, this._applicationData.Value.B1 * 1000), DrawTools2.GetFont("寸法線フォント"), DrawTools2.GetBrush("寸法線ブラシ"), DrawTools2.GetPen("寸法線矢印ペン"), DrawTools2.GetPen("寸法線ペン"));
                t.DistanceOfAssistLine = DrawTools2.Get<double>("寸法線-補助線離れ") / ScreenScale;
                t.ExtensionLength = DrawTools2.Get<double>("寸法線-補助線延長") / ScreenScale;
                layer.Add(t);
            }

            // 横寸法線2
            if (applicationData.RetainingWall == RetainingWallType.Gravity)
            {
                string format = isForReport ? "B2={0}" : "{0}";
                Vector p3 = points[0];
                Vector p4 = points[3];
                // Unlike B1, the B2 text is measured: the length from points[0] to points[3] times
                // 1000. For example, (0, 0) and (2.5, 0) give 2500.
                var t = new EnHorizontalDimensionLine(p3, p4, -30 / ScreenScale / PaperScreen,
                    string.Format(format, new object[] { (p4 - p3).Magnitude * 1000 }),
                    DrawTools2.GetFont("寸法線フォント"),
                    DrawTools2.GetBrush("寸法線ブラシ"),
                    DrawTools2.GetPen("寸法線矢印ペン"),
                    DrawTools2.GetPen("寸法線ペン"));
                t.DistanceOfAssistLine = DrawTools2.Get<double>("寸法線-補助線離れ") / ScreenScale;
                t.ExtensionLength = DrawTools2.Get<double>("寸法線-補助線延長") / ScreenScale;
                layer.Add(t);
            }

            // N1勾配の背面で斜面があるパターン
            if (!isForReport)
            {
                string format = isForReport ? "1 : {0:0.00}（N1）" : "1 : {0:0.00}";
                Vector p5 = points[0];
                Vector p6 = points[1];
                // Only the N1 ratio label is added here, centred on the left edge from p5 to p6
                // and rotated to its slope. No separate slope line is drawn.
                var gradientText = new EnFixedFontSizeText(string.Format(format, this._applicationData.Value.N1), Vector.Middle(p5, p6), DrawTools2.GetFont("寸法線フォント"), DrawTools2.GetBrush("寸法線ブラシ"));
                gradientText.Alignment = StringAlignment.Center;
                gradientText.LineAlignment = StringAlignment.Near;
                gradientText.Angle = -MathUtils.ToDegrees((p6 - p5).Angle);
                layer.Add(gradientText);
            }
        }
        /// <summary>
        /// 壁面型の形状のかご組図を追加します。
        /// </summary>
        /// <param name="layer"></param>
        public void AddWallQuadrangleLayer(IEnLayer layer)
        {
            // This method only supports the Quadrangle kago method and throws for any other.
            // Missing computed polygons then return silently, although the outline itself comes
            // from getKagoPoints.
            if(_applicationData.Value.KagoMethod != KagoMethodType.Quadrangle)
			{
                throw new ArgumentException("Invalid FutonkagoApplicationData.KagoMethod");
            }

            if (_resultData.Value.KagoPolygons == null)
            {
                return;
            }

            // 平面図を作成
            var polygon = new EnPolygon(getKagoPoints(), DrawTools2.GetPen("かごペン"), DrawTools2.GetBrush("かごブラシ"));
            // The corner list is passed as returned, without appending its first point.
            layer.Add(polygon);
        }
        /// <summary>
        /// 任意配置以外の基「既設ブロック」の平面図を指定したレイヤーへ追加します。
        /// </summary>
        /// <param name="layer"></param>
		public void AddExistingBlocksLayer(IEnLayer layer)
        {
            // 背面境界線
            Polyline backBorderLine = _applicationData.Value.BackBorderLine;
            // The block outline is a strip of width ExistingBlockWidth to the right of the border.
            // For a border (0,0),(0,3) and a width of 0.5 it becomes
            // (0.5,3),(0.5,0),(0,0),(0,0),(0,3),(0.5,3).
            if (backBorderLine != null && 1 < backBorderLine.Points.Count)
            {
                List<Vector> rearBorderPointSorted = new List<Vector>();

                // 既設コンクリートブロックは、指定したブロック幅で表示するため、新しい座標リストを作ります。背面境界線の線と平行に、ブロックの表示幅に従ったブロック分離線を得ることができます。
                foreach (var borderPoint in backBorderLine.Points)
                {
                    // Each border point is shifted in X only, so the outer edge keeps the border's
                    // shape.
                    rearBorderPointSorted.Add(new Vector(borderPoint.X + _applicationData.Value.ExistingBlockWidth, borderPoint.Y));
                }

                // 背面境界線の座標リストの前後を反転
                rearBorderPointSorted.Reverse();

                // 背面境界線の起点をブロック前後関係をわかりやすくするために重複して追加
                rearBorderPointSorted.Add(backBorderLine.Points[0]);

                // 背面境界線を順に追加
                rearBorderPointSorted.AddRange(backBorderLine.Points);

                // 最初の座標を、最後の座標としてもう一度追加
                rearBorderPointSorted.Add(rearBorderPointSorted[0]);

                // ブロック背面をずらして作った背面境界線の傍らにコンクリートブロックを描画するオブジェクトを生成
                var polyline = new EnPolygon(rearBorderPointSorted, DrawTools2.GetPen("既設ブロックペン"), DrawTools2.GetBrush("既設ブロックブラシ"));
                layer.Add(polyline);
            }
        }

		/// <summary>
		/// フリー配置の基、背面土の平面図を指定したレイヤーへ追加します。
		/// </summary>
		/// <param name="layer"></param>
		public void AddBackSoilLayerForFreePlacement(IEnLayer layer)
		{
            // With earth pressure ignored nothing is drawn, matching the early return in
            // AddBackSoilLayer.
            if (!_applicationData.Value.ConsidersEarthPressure)
            {
                return; // 土圧を考慮しない計算の場合はグラフィカル表示しない
            }

            KagoDrawingTools tools1 = new KagoDrawingTools(_applicationData.Value, _resultData.Value);

            // 田んぼ状に座標を抽出
            var list = getBackSoilUpperPoints();

            // ロアー座標
            var lowerPoints = getBackSoilPoints(_applicationData.Value.BackBorderLine.Last().Y);

            // 土砂に相当するポリゴンの作成
            var backSoilPolygon = new EnPolygon(lowerPoints.ToList(), DrawTools2.GetPen("透明ペン"), DrawTools2.GetBrush("背面土ブラシ"));
            layer.Add(backSoilPolygon);

            // 分岐によって「ー」の描画レベルを調整する必要がある。
            double blockUpper = _applicationData.Value.BackBorderLine.Last().Y;
            if (_applicationData.Value.CutTopBlocks)
            {
                // When the top blocks are cut, the soil line starts at the top of the last
                // placement polygon (its point 2) instead of at the border's end height.
                blockUpper = _resultData.Value.KagoPlacementPolygons.Last().Points[2].Y;
            }

            // 天端のブロックの高さで、座標を抽出
            double backBaseCross = FreeBlocksMaker.GetXOnLine(blockUpper, _applicationData.Value.BackBorderLine);

            // 田んぼ状の土砂に「ー」の字を引く
            Vector[] backSoilPoints = new Vector[]{
                new Vector(_resultData.Value.KagoPlacementPolygons.Last().Points[2].X, blockUpper),//0
                new Vector(backBaseCross,blockUpper),//1
                list[1],
                list[2],
                list[3],
                list[4]
            };

            EnPolyline backSoilLine = new EnPolyline();
            backSoilLine.Points.AddRange(backSoilPoints);
            // The Pen property takes a SharedObject wrapper, so the looked-up pen is wrapped
            // before it is assigned.
            backSoilLine.Pen = new SharedObject<Pen>(DrawTools2.GetPen("背面土ペン"));
            layer.Add(backSoilLine);
        }
		/// <summary>
		/// 田んぼ状、前面ともに土砂を追加するのは同じのため、共通化
		/// </summary>
		/// <param name="layer"></param>
		public void AddFrontSoilLayer(IEnLayer layer)
		{
            FutonKagoApplicationData applicationData = _applicationData.Value;
            FutonKagoApplicationResultData result = _resultData.Value;
            KagoDrawingTools tools = new KagoDrawingTools(applicationData, result);
            Vector p1 = tools.GetBottomLeftOfBlock();
            // The front water area is drawn only when Df exceeds 1E-5 and front water is
            // considered. Otherwise the layer is left unchanged.
            if (_applicationData.Value.Df > 1E-5 && _applicationData.Value.ConsidersFrontWater)
            {
				double frontWaterLevelY = 0;

				// When dfVisible is false the water level stays at 0, so the rectangle below has
				// zero height and only its top edge appears, at ground level.
				if (dfVisible)
				{
					frontWaterLevelY = _applicationData.Value.Df;
				}
				// レイヤーへ追加済みの地盤線と同じ高さに作成
				double waterX = p1.X - WaterLeftWidth / ScreenScale / PaperScreen;

				List<Vector> backSoilUpperPoints = getBackSoilUpperPoints();

                // 填倉関連
                double rightSoilX;
                // The right end follows the back soil line's point 4 under earth pressure.
                // Otherwise it is the block's right side plus GroundRightWidth, or plus
                // FrontFruidLineMarginWidth when GroundRightWidth is 0 or less.
                if (applicationData.ConsidersEarthPressure)
                {
                    rightSoilX = backSoilUpperPoints[4].X;
                }
                else if (0 < GroundRightWidth)
                {
                    rightSoilX = tools.GetRightSideX() + GroundRightWidth / ScreenScale / PaperScreen; // 土砂に相当するポリゴンの右端座標
                }
                else
                {
                    rightSoilX = tools.GetRightSideX() + FrontFruidLineMarginWidth / ScreenScale / PaperScreen; // 土砂に相当するポリゴンの右端座標
                }

                // 地下水位に土砂で横線を引く
                var points = new List<Dorlevel.Geometry.Vector>() {
					new Dorlevel.Geometry.Vector(waterX, 0),
					new Dorlevel.Geometry.Vector(waterX, frontWaterLevelY),
					new Dorlevel.Geometry.Vector(rightSoilX,frontWaterLevelY),
					new Dorlevel.Geometry.Vector(rightSoilX,0),
					new Dorlevel.Geometry.Vector(waterX, 0)
				};
				var frontSoilPolygon = new EnPolygon(points, DrawTools2.GetPen("透明ペン"), DrawTools2.GetBrush("背面土ブラシ"));
                layer.Add(frontSoilPolygon);

                // ミズテロ線を田んぼ状に引く
                var wolyline = new EnLine(points[1], points[2], DrawTools2.GetPen("背面土ペン"));
                layer.Add(wolyline);
	        }
        }
        /// <summary>
        /// 総合げ図に作用する土砂を作図します。
        /// </summary>
        /// <param name="layer"></param>
        public void AddBackSoilLayer(IEnLayer layer)
        {
            if (!_applicationData.Value.ConsidersEarthPressure){
                return; // 土圧を考慮しない計算の場合はグラフィカル表示しない
            }

			// The Free wall type uses a separate routine, which clips the soil at the back border
			// line.
			if (_applicationData.Value.RetainingWall == RetainingWallType.Free)
			{
				AddBackSoilLayerForFreePlacement(layer);
				return;
			}


			List<Vector> backSoilUpperPoints = getBackSoilUpperPoints();


			// 背面の土砂のポリゴンの作成
			var polygon = new EnPolygon(getBackSoilPoints().ToList(), DrawTools2.GetPen("透明ペン"), DrawTools2.GetBrush("背面土ブラシ"));
			layer.Add(polygon);

			// 天端のブロック上を横切るもの
			var gPoints = new Vector[]{
				backSoilUpperPoints[1],
				backSoilUpperPoints[2],
				backSoilUpperPoints[3],
				backSoilUpperPoints[4],
			};
			var wolyline = new EnPolyline();
			wolyline.Points.AddRange(gPoints);
			wolyline.Pen = new SharedObject<Pen>(DrawTools2.GetPen("背面土ペン"));
			layer.Add(wolyline);
		}
		/// <summary>
		/// 切りかごの背面土の作図
		/// </summary>
		/// <param name="layer"></param>
		public void AddBackSoilForCutting(IEnLayer layer)
        {
			// This method does not check ConsidersEarthPressure and reads upper soil points 1 to 4
			// directly.
			List<Vector> backSoilUpperPoints = getBackSoilUpperPoints();

			var gPoints = new Vector[]{
				backSoilUpperPoints[1],
				backSoilUpperPoints[2],
				backSoilUpperPoints[3],
				backSoilUpperPoints[4],
			};

			FutonKagoApplicationData applicationData = _applicationData.Value;
            FutonKagoApplicationResultData result = _resultData.Value;
            KagoDrawingTools tools = new KagoDrawingTools(_applicationData.Value, _resultData.Value);

            // 田んぼ状の座標を取得
            Vector p2;
            // p2 is the ground-level start of the cut slope, Bc to the right of the existing
            // blocks for a Free wall, or of the block's bottom-right otherwise.
            if (applicationData.RetainingWall == RetainingWallType.Free)
            {
                p2 = new Vector(applicationData.ExistingBlockWidth + applicationData.Bc, 0);
            }
            else
            {
                p2 = tools.GetBottomRightOfBlock() + new Vector(applicationData.Bc, 0);
            }

            // The test segment from p2 to p3 rises by twice (H1 + H0) and moves N3 horizontally
            // per unit of height. For example, H1 = 2 and H0 = 0.5 give a rise of 5 and p3 = p2 +
            // (5 * N3, 5).
            double heightAndSoil = (applicationData.H1 + applicationData.H0) * 2;// 背面地山空間の高さ
            var p3 = p2 + new Vector(applicationData.N3 * heightAndSoil, heightAndSoil);

            // zを0点にする。
            List<Vector> backSoilPoints = gPoints.ToList();
            // A point straight below the last soil point at y = 0 is added, so the search path
            // ends by dropping to the ground.
            backSoilPoints.Add(new Vector(backSoilPoints.Last().X, 0d));

            // 少なくとも「2」の中にかごが存在する。（H0 = 0 の場合は0あるいは1）
            // Step.1 : 3点を通る直線を作成する。

            List<Vector> backSoilPolygonPoints = new List<Vector>();
            backSoilPolygonPoints.Add(p2);
            int p3Where3rd = -1;

            // かごしていない「2」のパターンを作成
            for (int t2 = 0; t2 < backSoilPoints.Count - 1; ++t2)
            {
                Vector intersection = new Vector();
                if (GeoUtils.GetIntersection(p2, p3, backSoilPoints[t2], backSoilPoints[t2 + 1], ref intersection))
                {
                    // Step.2 : どこに交点が有るかを調べる
                    p3Where3rd = t2;

                    // Step.3 : 点を作る
                    backSoilPolygonPoints.Add(intersection);
                    for (int t3 = t2; t3 < backSoilPoints.Count; ++t3)
                    {
                        backSoilPolygonPoints.Add(backSoilPoints[t3]);
                    }

                    // 下端も付けて
                    backSoilPolygonPoints.Add(new Vector(backSoilPolygonPoints.Last().X, 0d));

                    // 始点を作る
                    backSoilPolygonPoints.Add(p2);
                    break;
                }
            }

            // かりかごが存在する場合

            // かご裏面のポリゴンの作画
            if (p3Where3rd == -1 || 2 < p3Where3rd)
            {
                // 足したい直線だけの用法
                var lineBCKG = new EnLine(p2, p2 + new Vector(applicationData.N3 * (applicationData.H1 + applicationData.H0), applicationData.H1 + applicationData.H0), DrawTools2.GetPen("背面土ペン2"));
                layer.Add(lineBCKG);
            }

            // ポリゴンの平面図を作成
            var polyline = new EnPolygon(backSoilPolygonPoints.ToList(), DrawTools2.GetPen("透明ペン"), DrawTools2.GetBrush("背面土ブラシ2"));
            layer.Add(polyline);
        }
    }
}
