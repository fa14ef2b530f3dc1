/*
 * Draws the earth-pressure part of the figure onto a caller-supplied layer: pressure polygons, the
 * earth mass, the block outline, the back border line, and the dimension and arm annotations.
 * Every method reads the settings from _applicationData.Value and the computed results from
 * _resultData.Value. Outlines come from getEarthPressurePoints and getBlockAreaPoints. The
 * annotation method also reads the shared _earthPressurePoints and _backSoilUpperPoints fields.
 * Row-specific drawings are translated by an offset built from the gabion placement polygons,
 * except under the Dourodokou reference book, where the polygons are drawn at their stored
 * coordinates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using System.Drawing;

using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Drawing;
using Dorlevel.Drawing.Entities;
using Dorlevel.Geometry;

namespace Dorlevel.Applications.FutonKago.Forms.Drawers
{
    /// <summary>
    /// 図面作成器
    /// </summary>
    public partial class FigureGenerator
    {

        #region ■■■■■ メソッド ■■■■■（検定図用）

        /// <summary>
        /// Draws, for one row and one entry of that row's Doatsu list, the above-water polygon with
        /// the red pen and the in-water polygon with the virtual-wall pen, both unfilled. rowIndex
        /// and omegaIndex must be non-null, because .Value throws on null.
        /// </summary>
        public void AddEarthPressureForChecker(IEnLayer layer, int? rowIndex, int? omegaIndex)
        {
            var applicationData = this._applicationData.Value;
            var resultData = this._resultData.Value;

            // Stays at the origin for Dourodokou, so the stored polygons are drawn unshifted in
            // that case.
            var offset = new Vector(0, 0);

            if (applicationData.ReferenceBook != ReferencesBookType.Dourodokou)
            {
                // index is the number of placement polygons in all earlier rows, so it points at
                // the first polygon of rowIndex. For example, RowN = {3, 2} and rowIndex = 2 give
                // index 5.
                var index = 0;
                for (var r = 0; r < rowIndex; ++r)
                {
                    index += applicationData.RowN[r];
                }
                offset = resultData.KagoPlacementPolygons[index].Points[0];
                // A leaning wall moves the anchor left by N1·H, and a free wall moves it right by
                // ExistingBlockWidth. Other wall types use the placement point as it is.
                if (applicationData.RetainingWall == RetainingWallType.Leaning)
                {
                    offset += new Vector(-applicationData.N1 * applicationData.H, 0);
                }
                else if (applicationData.RetainingWall == RetainingWallType.Free)
                {
                    offset += new Vector(applicationData.ExistingBlockWidth, 0);
                }
            }

            var upperPoints = new List<Vector>();
            foreach (var point in resultData.EachRow[rowIndex.Value].Doatsu.list[omegaIndex.Value].OnWaterPolygon.Points)
            {
                upperPoints.Add(point + offset);
            }

            // Repeats the first point so the outline closes. The source polygon needs at least two
            // points, or the index 2 read below throws.
            upperPoints.Add(upperPoints[0]);
            // If the third point lies left of the second, only the segment from point 0 to point 1
            // is drawn. For example, points (0,0), (1,−5), (0.5,−5) have 0.5 < 1, so the two-point
            // line (0,0)–(1,−5) replaces the closed outline.
            if (upperPoints[2].X < upperPoints[1].X)
            {
                upperPoints = new List<Vector>() { upperPoints[0], upperPoints[1] };
            }

            var onWaterPolygon = new EnPolygon(upperPoints, DrawTools2.GetPen("土圧赤ペン"), DrawTools2.GetBrush("透明ブラシ"));
            layer.Add(onWaterPolygon);

            var lowerPoints = new List<Vector>();
            foreach (var point in resultData.EachRow[rowIndex.Value].Doatsu.list[omegaIndex.Value].InWaterPolygon.Points)
            {
                lowerPoints.Add(point + offset);
            }

            lowerPoints.Add(lowerPoints[0]);
            if (lowerPoints[2].X < lowerPoints[1].X)
            {
                lowerPoints = new List<Vector>() { lowerPoints[0], lowerPoints[1] };
            }

            var inWaterPolygon = new EnPolygon(lowerPoints, DrawTools2.GetPen("仮想擁壁"), DrawTools2.GetBrush("透明ブラシ"));
            layer.Add(inWaterPolygon);
        }

        /// <summary>
        /// Uses the same row offset as AddEarthPressureForChecker, but takes non-nullable indexes
        /// and never collapses the outline to a segment. It also adds the back border line for free
        /// walls.
        /// </summary>
        public void AddEarthPressureAtRow(IEnLayer layer, int rowIndex, int omegaIndex)
        {
            var applicationData = this._applicationData.Value;
            var resultData = this._resultData.Value;

            var drawingTools = new KagoDrawingTools(applicationData, resultData);

            var offset = new Vector(0, 0);

            if (applicationData.ReferenceBook != ReferencesBookType.Dourodokou)
            {
                var index = 0;
                for (var r = 0; r < rowIndex; ++r)
                {
                    index += applicationData.RowN[r];
                }
                offset = resultData.KagoPlacementPolygons[index].Points[0];
                if (applicationData.RetainingWall == RetainingWallType.Leaning)
                {
                    offset += new Vector(-applicationData.N1 * applicationData.H, 0);
                }
                else if (applicationData.RetainingWall == RetainingWallType.Free)
                {
                    offset += new Vector(applicationData.ExistingBlockWidth, 0);
                }
            }

            // The polygons are drawn only when the row's MaxDoatsu().P is positive. A zero or
            // negative value skips both pressure outlines, but the back border line below is still
            // considered.
            if (0 < resultData.EachRow[rowIndex].Doatsu.MaxDoatsu().P)
            {

                var upperPoints = new List<Vector>();
                foreach (var point in resultData.EachRow[rowIndex].Doatsu.list[omegaIndex].OnWaterPolygon.Points)
                {
                    upperPoints.Add(point + offset);
                }

                upperPoints.Add(upperPoints[0]);

                var onWaterPolygon = new EnPolygon(upperPoints, DrawTools2.GetPen("土圧赤ペン"), DrawTools2.GetBrush("透明ブラシ"));
                layer.Add(onWaterPolygon);

                var lowerPoints = new List<Vector>();
                foreach (var point in resultData.EachRow[rowIndex].Doatsu.list[omegaIndex].InWaterPolygon.Points)
                {
                    lowerPoints.Add(point + offset);
                }

                lowerPoints.Add(lowerPoints[0]);

                var inWaterPolygon = new EnPolygon(lowerPoints, DrawTools2.GetPen("仮想擁壁"), DrawTools2.GetBrush("透明ブラシ"));
                layer.Add(inWaterPolygon);
            }

            // 背面境界線
            if (applicationData.RetainingWall == RetainingWallType.Free)
            {
                var backBorderLine1 = this._applicationData.Value.BackBorderLine;
                // A missing BackBorderLine simply leaves the border out, with no error.
                if (backBorderLine1 != null)
                {
                    var backBorderLine = new EnPolygon(backBorderLine1.Points, DrawTools2.GetPen("背面境界線ペン"), DrawTools2.GetBrush("透明ブラシ"));
                    layer.Add(backBorderLine);
                }
            }
        }

        /// <summary>
        /// Draws only the single earth-pressure outline from getEarthPressurePoints, with no row
        /// offset. It collapses the outline to a segment when its apex folds back.
        /// </summary>
        public void AddEarthPressure2(IEnLayer layer)
        {
            var applicationData = this._applicationData.Value;

            var points = this.getEarthPressurePoints();

            // When front water is considered and Df + Hd exceeds 1e-10, the outline carries one
            // extra point. The test then compares points 3 and 2 and keeps points 0 and 2.
            // Otherwise it compares points 2 and 1 and keeps points 0 and 1.
            if (applicationData.ConsidersFrontWater && 1e-10 < applicationData.Df + applicationData.Hd)
            {
                if (points[3].X < points[2].X)
                {
                    points = new List<Vector>() { points[0], points[2] };
                }
            }
            else
            {
                if (points[2].X < points[1].X)
                {
                    points = new List<Vector>() { points[0], points[1] };
                }
            }

            var inWaterPolygon = new EnPolygon(points, DrawTools2.GetPen("仮想擁壁"), DrawTools2.GetBrush("透明ブラシ"));
            layer.Add(inWaterPolygon);
        }

        /// <summary>土塊を作成する</summary>
        /// <param name="layer">レイヤー</param>
        public void AddEarthMass(IEnLayer layer)
        {

            // Uses the same outline as AddEarthPressure, drawn with the earth-mass pen and a fill
            // brush instead of a transparent one.
            var points = this.getEarthPressurePoints();

            var onWaterPolygon = new EnPolygon(points, DrawTools2.GetPen("土塊ペン"), DrawTools2.GetBrush("土塊ブラシ"));
            layer.Add(onWaterPolygon);
        }

        public void AddEarthPressure(IEnLayer layer)
        {
            var applicationData = this._applicationData.Value;
            var resultData = this._resultData.Value;

            // Free walls get no block outline from getBlockAreaPoints. Their block position comes
            // from BackBorderLine and ExistingBlockWidth elsewhere in this class.
            if (applicationData.RetainingWall != RetainingWallType.Free)
            {
                var blockPoints = this.getBlockAreaPoints();

                var blockPolygon = new EnPolygon(blockPoints, DrawTools2.GetPen("仮想擁壁"), DrawTools2.GetBrush("透明ブラシ"));
                layer.Add(blockPolygon);
            }

            // Only row 0 decides whether the pressure outline is drawn; the outline is skipped
            // when its MaxDoatsu().P is not positive.
            if (0 < resultData.EachRow[0].Doatsu.MaxDoatsu().P)
            {
                var points = this.getEarthPressurePoints();

                var inWaterPolygon = new EnPolygon(points, DrawTools2.GetPen("仮想擁壁"), DrawTools2.GetBrush("透明ブラシ"));
                layer.Add(inWaterPolygon);
            }
        }

        /// <summary>
        /// Adds the annotations for row 0 in this order: the lug-width action line, the ω angle,
        /// the α angle, the arm diagram with its x and y dimensions, and the surface-load
        /// dimensions Bq and Bq2. Sizes written as n / ScreenScale / PaperScreen are screen-sized
        /// lengths turned into drawing units. With ScreenScale 5 and PaperScreen 1, a 25 becomes 5
        /// units.
        /// </summary>
        public void AddEarthPressureDimensionLineLayer2(IEnLayer layer)
        {
            // データ
            var applicationData = this._applicationData.Value;
            var resultData = this._resultData.Value;

            // 図面共通
            var drawingTools = new KagoDrawingTools(applicationData, resultData);

            // ラグ幅による土圧の作用位置
            if (applicationData.RetainingWall == RetainingWallType.Free && 0 < applicationData.ExistingBlockWidth)
            {
                // Runs only for a free wall with positive block width. BackBorderLine must be
                // non-null here, unlike the null check in AddEarthPressureAtRow.
                var line = new EnLine(
                    drawingTools.GetTrialWedgePoint() - new Vector(applicationData.ExistingBlockWidth, 0),
                    applicationData.BackBorderLine.Last(),
                    DrawTools2.GetPen("土圧作用位置線ペン"));
                layer.Add(line);
            }

            // 角度寸法
            if (0 < resultData.EachRow[0].Doatsu.MaxDoatsu().P)
            {

                // Measures ω at the first outline point, between a horizontal reference 100 units
                // to the right and the second-to-last point. It reads the shared
                // _earthPressurePoints field, so the field must already hold the current outline
                // when this section runs.
                var omegaDimension = new EnAngleMeasure(this._earthPressurePoints[0], this._earthPressurePoints[0] + new Vector(100, 0), this._earthPressurePoints[this._earthPressurePoints.Count - 2], 25.0 / this.ScreenScale / this.PaperScreen, "", 0.5, DrawTools2.GetFont("寸法線フォント2"), DrawTools2.GetPen("角度寸法線ペン"), DrawTools2.GetBrush("寸法線ブラシ"));
                omegaDimension.TextPosition = 0;
                omegaDimension.TextAlignment = StringAlignment.Near;
                omegaDimension.TextLineAlignment = StringAlignment.Near;
                omegaDimension.TextRotationAngle = new Angle(90, Geometry.AngleUnit.Degree);
                layer.Add(omegaDimension);

                // A short horizontal stroke of 45 screen units from the apex gives the ω arc a
                // visible reference arm.
                var omegaAssistLine = new EnLine(this._earthPressurePoints[0], this._earthPressurePoints[0] + new Vector(45.0 / this.ScreenScale / this.PaperScreen, 0), DrawTools2.GetPen("角度寸法線ペン"));
                layer.Add(omegaAssistLine);

                // The label prints the Omega of row 0's MaxDoatsu to one decimal, placed 25 screen
                // units right of the apex.
                var omegaText = new EnFixedFontSizeText(string.Format(" ω={0:0.0}°", resultData.EachRow[0].Doatsu.MaxDoatsu().Omega), this._earthPressurePoints[0] + new Vector(25.0 / this.ScreenScale / this.PaperScreen, 0), DrawTools2.GetFont("角度寸法線フォント"), DrawTools2.GetBrush("寸法線ブラシ"));
                omegaText.Alignment = StringAlignment.Near;
                omegaText.LineAlignment = resultData.EachRow[0].Alpha <= 1E-10 ? StringAlignment.Far : StringAlignment.Center;
                omegaText.LineAlignment = StringAlignment.Near;
                layer.Add(omegaText);
            }

            // α
            if (!applicationData.SpecifyAlpha)
            {
                // The α vertex is the third block-area point. For free walls it is instead the
                // last back-border point moved right by ExistingBlockWidth.
                var candidate = getBlockAreaPoints()[2];
                if (applicationData.RetainingWall == RetainingWallType.Free)
                {
                    candidate = applicationData.BackBorderLine.Last() + new Vector(applicationData.ExistingBlockWidth, 0);
                }
                var point1 = candidate;
                // point2 lies 40 screen units straight below the vertex and serves as the vertical
                // arm of the α angle.
                var point2 = candidate - new Vector(0, 40.0 / this.ScreenScale / this.PaperScreen);

                // 延長線
                var alphaAssistLine = new EnLine(point1, point2, DrawTools2.GetPen("角度寸法線ペン"));
                layer.Add(alphaAssistLine);

                var alphaStart = point1;
                this.getEarthPressurePoints();
                Vector alphaSecond;
                Vector alphaFirst;
                // The arm order is swapped according to whether the outline's first point lies
                // left or right of its second. This keeps the vertical line and the outline point
                // on a consistent side of the measured angle.
                if (this._earthPressurePoints[0].X < this._earthPressurePoints[1].X)
                {
                    alphaFirst = this._earthPressurePoints[0];
                    alphaSecond = point2;
                }
                else
                {
                    alphaFirst = point2;
                    alphaSecond = this._earthPressurePoints[0];
                }

                var alphaDimesntion = new EnAngleMeasure(alphaStart, alphaFirst, alphaSecond, 25.0 / this.ScreenScale / this.PaperScreen, "", DrawTools2.Get<int>("角度寸法線フォントサイズ"), DrawTools2.GetFont("寸法線フォント2"), DrawTools2.GetPen("角度寸法線ペン"), DrawTools2.GetBrush("寸法線ブラシ"));
                alphaDimesntion.TextPosition = 0;
                alphaDimesntion.TextAlignment = StringAlignment.Near;
                alphaDimesntion.TextLineAlignment = StringAlignment.Near;
                alphaDimesntion.TextRotationAngle = new Angle(90, Geometry.AngleUnit.Degree);
                alphaDimesntion.DistanceOfText = 4;
                layer.Add(alphaDimesntion);

                Vector alphTextPoint;
                // For an α of effectively zero (at most 1e-10), the label sits just right of and
                // below the vertex. Otherwise it is pushed along the angle's bisector.
                if (resultData.EachRow[0].Alpha <= 1E-10)
                {
                    alphTextPoint = new Vector(alphaStart.X + 4.0 / this.ScreenScale / this.PaperScreen, alphaStart.Y - 1.0 / this.ScreenScale / this.PaperScreen);
                }
                else
                {
                    Vector vector;
                    // Finds the first outline point after point 1 that does not coincide with it,
                    // within 1e-10. It tries points 2, 3 and then 4, so fully coincident points
                    // 1–3 require at least five points.
                    if ((this._earthPressurePoints[1] - this._earthPressurePoints[2]).Magnitude < 1E-10)
                    {
                        if ((this._earthPressurePoints[2] - this._earthPressurePoints[3]).Magnitude < 1E-10)
                        {

                            vector = this._earthPressurePoints[4] - this._earthPressurePoints[1];
                        }
                        else
                        {
                            vector = this._earthPressurePoints[3] - this._earthPressurePoints[1];
                        }
                    }
                    else
                    {
                        vector = this._earthPressurePoints[2] - this._earthPressurePoints[1];
                    }

                    // Adding the two unit vectors gives the bisector direction. For example, (1,0)
                    // + (0,1) = (1,1), scaled by 6 screen units, with a further (4,6) screen-unit
                    // nudge added below.
                    var v2 = (Vector.Normalize(this._earthPressurePoints[0] - this._earthPressurePoints[1]) + Vector.Normalize(vector)) * 6.0 / this.ScreenScale / this.PaperScreen;

                    alphTextPoint = alphaStart + v2 + new Vector(4.0, 6.0) / this.ScreenScale / this.PaperScreen;
                }
                // Unlike the ω label, α is printed with three decimals.
                var alphaText = new EnFixedFontSizeText(string.Format("α={0:0.000}°", resultData.EachRow[0].Doatsu.Alpha), alphTextPoint, DrawTools2.GetFont("角度寸法線フォント"), DrawTools2.GetBrush("寸法線ブラシ"));
                alphaText.Alignment = StringAlignment.Near;
                alphaText.LineAlignment = resultData.EachRow[0].Alpha <= 1E-10 ? StringAlignment.Far : StringAlignment.Center;
                alphaText.LineAlignment = StringAlignment.Far;
                layer.Add(alphaText);
            }


            // アーム図───────────

            // いろんな原点
            var zero = getBlockAreaPoints()[0];
            // zero is the origin of the arm diagram: the first block-area point, or the block's
            // bottom-left corner for free walls.
            if (applicationData.RetainingWall == RetainingWallType.Free)
            {
                zero = drawingTools.GetBottomLeftOfBlock();
            }
            // XArm is measured from zero, so zero.X is added to it. YArm, held in ArmX, is used
            // directly as an absolute y coordinate, and the vertical dimension below spans from y
            // = 0 to it.
            var backSoilPointOfAction = resultData.EachRow[0].Doatsu.XArm + zero.X;

            var ArmX = resultData.EachRow[0].Doatsu.YArm;

            // X軸
            var armXLine = new EnLine(
                new Vector(backSoilPointOfAction, ArmX + 2.0 / this.ScreenScale / this.PaperScreen),
                new Vector(backSoilPointOfAction, ArmX + 25.0 / this.ScreenScale / this.PaperScreen),
                DrawTools2.GetPen("pvラインペン"));
            // The two strokes start 2 screen units away from the action point and run to 25 units,
            // one upward and one rightward. Their far ends P2 anchor the P/Ⅴ and P/H labels.
            layer.Add(armXLine);

            // Y軸
            var armYLine = new EnLine(
                new Vector(backSoilPointOfAction + 2.0 / this.ScreenScale / this.PaperScreen, ArmX),
                new Vector(backSoilPointOfAction + 25.0 / this.ScreenScale / this.PaperScreen, ArmX),
                DrawTools2.GetPen("pvラインペン"));
            layer.Add(armYLine);

            // p
            var armPTextX = new EnFixedFontSizeText("P", armXLine.P2,
                DrawTools2.GetFont("pvフォント"),
                DrawTools2.GetBrush("pvブラシ"));
            armPTextX.Alignment = StringAlignment.Center;
            armPTextX.LineAlignment = StringAlignment.Near;
            layer.Add(armPTextX);

            // v
            var armPVTextX = new EnFixedFontSizeText("Ⅴ", armXLine.P2 + new Vector(10.0 / this.ScreenScale / this.PaperScreen, 1.0 / this.ScreenScale / this.PaperScreen),
                DrawTools2.GetFont("pvフォント2"),
                DrawTools2.GetBrush("pvブラシ"));
            armPVTextX.Alignment = StringAlignment.Center;
            armPVTextX.LineAlignment = StringAlignment.Near;
            layer.Add(armPVTextX);

            // p
            var armPTextY = new EnFixedFontSizeText("P", armYLine.P2,
                DrawTools2.GetFont("pvフォント"),
                DrawTools2.GetBrush("pvブラシ"));
            armPTextY.Alignment = StringAlignment.Near;
            armPTextY.LineAlignment = StringAlignment.Center;
            layer.Add(armPTextY);

            // h（ガイド文字）
            var armPTextY2 = new EnFixedFontSizeText("H", armYLine.P2 + new Vector(10.0 / this.ScreenScale / this.PaperScreen, -1.0 / this.ScreenScale / this.PaperScreen),
                DrawTools2.GetFont("pvフォント2"),
                DrawTools2.GetBrush("pvブラシ"));
            armPTextY2.Alignment = StringAlignment.Near;
            armPTextY2.LineAlignment = StringAlignment.Center;
            layer.Add(armPTextY2);

            drawingTools.GetTrialWedgePoint();

            // xlabel
            const int XLabelLength = 150;     // ガイド文字のあたりから150px
            // The vertical dimension sits 150 screen units right of the H label and spans y = 0 to
            // YArm. The text is YArm × 1000 rounded, so YArm 1.2346 prints "y=1235".
            var armXLabelV = new EnVerticalDimensionLine(
                new Vector(armPTextY2.Location.X + XLabelLength / this.ScreenScale / this.PaperScreen, 0),
                new Vector(armPTextY2.Location.X + 10.0 / this.ScreenScale / this.PaperScreen, ArmX),
                armPTextY2.Location.X + XLabelLength / this.ScreenScale / this.PaperScreen,
                String.Format("y={0}", Math.Round(resultData.EachRow[0].Doatsu.YArm * 1000.0)),
                DrawTools2.GetFont("寸法線フォント"), DrawTools2.GetBrush("寸法線ブラシ"),
                DrawTools2.GetPen("寸法線矢印ペン"), DrawTools2.GetPen("寸法線ペン"));
            armXLabelV.DistanceOfAssistLine = DrawTools2.Get<double>("寸法線-補助線離れ") / this.ScreenScale;
            armXLabelV.ExtensionLength = DrawTools2.Get<double>("寸法線-補助線延長") / this.ScreenScale;
            // → このままだと点が重なるので、テキスト位置を変更
            armXLabelV.DistanceOfTextOnScreen = 2;
            layer.Add(armXLabelV);

            // ylabel
            var armYLabelH = new EnHorizontalDimensionLine(zero, new Vector(backSoilPointOfAction, 0), -60.0 / this.ScreenScale / this.PaperScreen,
                String.Format("x={0}", Math.Round(resultData.EachRow[0].Doatsu.XArm * 1000.0)),
                DrawTools2.GetFont("寸法線フォント"), DrawTools2.GetBrush("寸法線ブラシ"),
                DrawTools2.GetPen("寸法線矢印ペン"), DrawTools2.GetPen("寸法線ペン"));
            // The horizontal dimension runs from zero to the action point along y = 0, offset −60
            // screen units. Its text is XArm × 1000 rounded, in the same way as the y label.
            armYLabelH.DistanceOfAssistLine = DrawTools2.Get<double>("寸法線-補助線離れ") / this.ScreenScale;
            armYLabelH.ExtensionLength = DrawTools2.Get<double>("寸法線-補助線延長") / this.ScreenScale;
            layer.Add(armYLabelH);

            // アーム図────────────────

            // 表面の寸法────

            double Y2 = this._backSoilUpperPoints[3].Y + 60.0 / this.ScreenScale / this.PaperScreen;   // 土の寸法線

            // 荷重
            var BqP1 = Vector.Empty;
            // Both Bq points stay Vector.Empty unless the Bq dimension is drawn, and Bq2 later
            // tests BqP1 for that.
            var BqS1 = Vector.Empty;
            // Loads of 1e-5 or less are treated as absent. The label is "Bq1" when earth-pressure
            // cutting is considered and "Bq" otherwise, with the value times 1000 in default
            // number format, so 2.5 prints "Bq=2500".
            if (0.00001 < resultData.EachRow[0].Doatsu.MaxDoatsu().Bq)
            {
                var str = String.Format(String.Format(applicationData.ConsidersEarthPressureCutting ? "Bq1={0}" : "Bq={0}", (resultData.EachRow[0].Doatsu.MaxDoatsu().Bq * 1000.0)));
                // The span starts L1 right of the reference point and is Bq long. It is raised 29
                // screen units when qVisible is set.
                BqP1 = this._backSoilUpperPoints[3] + new Vector(applicationData.L1, 0) +
                            new Vector(0, this.qVisible ? 29.0 / this.ScreenScale / this.PaperScreen : 0);
                BqS1 = this._backSoilUpperPoints[3] + new Vector(applicationData.L1 + resultData.EachRow[0].Doatsu.MaxDoatsu().Bq, 0) +
                            new Vector(0, this.qVisible ? 29.0 / this.ScreenScale / this.PaperScreen : 0);
                var backQDimension1 = new EnHorizontalDimensionLine(BqP1, BqS1, Y2, str,
                    DrawTools2.GetFont("寸法線フォント"), DrawTools2.GetBrush("寸法線ブラシ"),
                    DrawTools2.GetPen("寸法線矢印ペン"), DrawTools2.GetPen("寸法線ペン"));
                backQDimension1.DistanceOfAssistLine = DrawTools2.Get<double>("寸法線-補助線離れ") / this.ScreenScale;
                backQDimension1.ExtensionLength = DrawTools2.Get<double>("寸法線-補助線延長") / this.ScreenScale;
                backQDimension1.AutoFontSize = false;
                // Exactly one of the Bq and Bq2 dimensions gets Far text alignment and a 2.0
                // screen text distance, chosen by isBqDimensionTextUpper.
                if (!this.isBqDimensionTextUpper)
                {
                    backQDimension1.TextLineAlignment = StringAlignment.Far;
                    backQDimension1.DistanceOfTextOnScreen = 2.0;
                }
                layer.Add(backQDimension1);
            }
            if (0.00001 < resultData.EachRow[0].Doatsu.MaxDoatsu().Bq2)
            {
                var BqP2 = Vector.Empty;
                var BqS2 = Vector.Empty;
                // Bq2 starts at the same L1 position when no Bq was drawn. Otherwise it continues
                // from Bq's end. For example, L1 = 1, Bq = 2 and Bq2 = 3 give Bq from 1 to 3 and
                // Bq2 from 3 to 6. The qVisible lift is then inherited from BqS1.
                if (BqP1.IsEmpty)
                {
                    BqP2 = this._backSoilUpperPoints[3] + new Vector(applicationData.L1, 0) +
                            new Vector(0, this.qVisible ? 29.0 / this.ScreenScale / this.PaperScreen : 0);
                    BqS2 = this._backSoilUpperPoints[3] + new Vector(applicationData.L1 + resultData.EachRow[0].Doatsu.MaxDoatsu().Bq2, 0) +
                                new Vector(0, this.qVisible ? 29.0 / this.ScreenScale / this.PaperScreen : 0);
                }
                else
                {
                    BqP2 = BqS1;
                    BqS2 = BqP2 + new Vector(resultData.EachRow[0].Doatsu.MaxDoatsu().Bq2, 0);
                }
                // The "0" format prints Bq2 × 1000 as a whole number, so 3.0004 prints "Bq2=3000".
                var str = String.Format(String.Format("Bq2={0:0}", (resultData.EachRow[0].Doatsu.MaxDoatsu().Bq2 * 1000.0)));
                var backQDimension2 = new EnHorizontalDimensionLine(BqP2, BqS2, Y2, str,
                    DrawTools2.GetFont("寸法線フォント"), DrawTools2.GetBrush("寸法線ブラシ"),
                    DrawTools2.GetPen("寸法線矢印ペン"), DrawTools2.GetPen("寸法線ペン"));
                backQDimension2.DistanceOfAssistLine = DrawTools2.Get<double>("寸法線-補助線離れ") / this.ScreenScale;
                backQDimension2.ExtensionLength = DrawTools2.Get<double>("寸法線-補助線延長") / this.ScreenScale;
                backQDimension2.AutoFontSize = false;
                if (this.isBqDimensionTextUpper)
                {
                    backQDimension2.TextLineAlignment = StringAlignment.Far;
                    backQDimension2.DistanceOfTextOnScreen = 2.0;
                }
                layer.Add(backQDimension2);
            }
        }

        #endregion
    }
}
