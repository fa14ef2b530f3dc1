/*
 * Draws the earth-pressure and water-level annotations onto a caller-supplied layer, reading the
 * current input and result data each time a method runs. AddEarthPressureDimensionLineLayer adds
 * the wedge line, the ω and α angle marks, the P arrows at the earth-pressure application point,
 * and the x, y, Bq and Bq2 dimension lines, all taken from the first row of results. It fills the
 * shared _earthPressurePoints list before any angle mark reads it, and it also reads
 * _backSoilUpperPoints, which must already hold at least four points. AddFluidDimensionLineLayer2
 * derives front and back water levels from the inputs and places the D1 and D2 markers with their
 * height dimensions.
 */
using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Drawing.Entities;
using Dorlevel.Geometry;
using System.Linq;

namespace Dorlevel.Applications.FutonKago.Forms.Drawers
{
	public partial class FigureGenerator
	{
		#region メソッド
		/// <summary>
		/// Every fixed length here, such as 16, 25 or 60, is divided by ScreenScale and
		/// PaperScreen, so its size in drawing coordinates shrinks as those factors grow. When the
		/// wall type is Free, the block origin comes from the drawing tools rather than from
		/// getBlockAreaPoints.
		/// </summary>
		public void AddEarthPressureDimensionLineLayer(IEnLayer layer)
		{
			// データを受け取り
			FutonKagoApplicationData applicationData = _applicationData.Value;
			FutonKagoApplicationResultData resultData = _resultData.Value;
			KagoDrawingTools dt = new KagoDrawingTools(applicationData, resultData);

			// 既設擁壁の場合の土圧作用位置線を引く
			if (
				applicationData.RetainingWall == RetainingWallType.Free &&
				0 < applicationData.ExistingBlockWidth)
			{
				// Only drawn for a Free wall with a positive existing block width; it runs from
				// the trial wedge point, moved left by that width, to the last point of the back
				// border line.
				EnLine trialWedgeLine = new EnLine(
					dt.GetTrialWedgePoint() - new Vector(applicationData.ExistingBlockWidth, 0),
					applicationData.BackBorderLine.Last(),
					DrawTools2.GetPen("土圧作用位置線ペン"));
				layer.Add(trialWedgeLine);
			}

			// 土圧の保持点座標を取得しておく
			this.getEarthPressurePoints();

			// 壁高さと基礎高さの角度
			if (0 < resultData.EachRow[0].Doatsu.MaxDoatsu().P)
			{
				// _earthPressurePoints must already be filled here; the arc is measured from a
				// horizontal reference at point 0 to the second-to-last point, and it is skipped
				// when the maximum earth pressure P is not positive.
				EnAngleMeasure ad = new EnAngleMeasure(
					_earthPressurePoints[0],
					new Vector(100, 0),
					_earthPressurePoints[_earthPressurePoints.Count - 2],
					16 / ScreenScale / PaperScreen,
					string.Format("ω={0:0.0}°", resultData.EachRow[0].Doatsu.MaxDoatsu().Omega),
					DrawTools2.Get<int>("角度寸法線フォントサイズ") + 2,
					DrawTools2.GetFont("寸法線フォント2"),
					DrawTools2.GetPen("角度寸法線ペン"),
					DrawTools2.GetBrush("寸法線ブラシ"));
				// The ω label sits at the start of the arc, rotated 90 degrees, and is offset 2
				// units from the arc.
				ad.TextPosition = 0;
				ad.TextAlignment = System.Drawing.StringAlignment.Near;
				ad.TextLineAlignment = System.Drawing.StringAlignment.Near;
				ad.TextRotationAngle = new Angle(90, AngleUnit.Degree);
				ad.DistanceOfText = 2;
				layer.Add(ad);

				// Short horizontal leg from point 0, 45 units long, which shows the reference side
				// of the ω arc.
				EnLine ld = new EnLine(
					_earthPressurePoints[0],
					_earthPressurePoints[0] + new Vector(45 / ScreenScale / PaperScreen, 0),
					DrawTools2.GetPen("角度寸法線ペン"));
				layer.Add(ld);
			}

			// 底版と地面の角度
			if (!applicationData.SpecifyAlpha)
			{
				// Vertex of the α mark: block point 2 normally, or for a Free wall the last back
				// border point moved right by the existing block width.
				Vector g = this.getBlockAreaPoints()[2];
				if (applicationData.RetainingWall == RetainingWallType.Free)
				{
					g = applicationData.BackBorderLine.Last() + new Vector(applicationData.ExistingBlockWidth, 0);
				}
				// g2 lies 40 units below g, so the segment from g to g2 is the vertical arm of the
				// α arc.
				Vector g2 = g - new Vector(0, 40 / ScreenScale / PaperScreen);
				EnLine f = new EnLine(
					g,
					g2,
					DrawTools2.GetPen("角度寸法線ペン"));
				layer.Add(f);

				Vector arv12 = g;
				Vector arv1, arv2;
				// The order of the two arms is swapped depending on whether earth-pressure point 0
				// lies left of point 1.
				if (_earthPressurePoints[0].X < _earthPressurePoints[1].X)
				{
					arv1 = _earthPressurePoints[0];
					arv2 = g2;
				}
				else
				{
					arv1 = g2;
					arv2 = _earthPressurePoints[0];
				}
				// The arc is drawn with an empty label; the α value is added below as separate
				// text so that its position can be chosen freely.
				EnAngleMeasure ak = new EnAngleMeasure(
					arv12,
					arv1,
					arv2,
					16 / ScreenScale / PaperScreen,
					"",
					DrawTools2.Get<int>("角度寸法線フォントサイズ"),
					DrawTools2.GetFont("寸法線フォント2"),
					DrawTools2.GetPen("角度寸法線ペン"),
					DrawTools2.GetBrush("寸法線ブラシ"));
				ak.TextPosition = 0;
				ak.TextAlignment = System.Drawing.StringAlignment.Near;
				ak.TextLineAlignment = System.Drawing.StringAlignment.Near;
				ak.TextRotationAngle = new Angle(90, AngleUnit.Degree);
				ak.DistanceOfText = 4;
				layer.Add(ak);

				Vector arv1v4;
				// An α of at most 1e-10 counts as zero, and the text is then placed just right of
				// the vertex, 4 units across and 1 unit down.
				if (resultData.EachRow[0].Alpha <= 0.0000000001)
				{
					arv1v4 = new Vector(
						arv12.X + 4 / ScreenScale / PaperScreen,
						arv12.Y - 1 / ScreenScale / PaperScreen);
				}
				else
				{
					Vector d;
					// d is the direction from point 1 to the first of points 2, 3 and 4 that does
					// not coincide with it, within 1e-10, so that coincident points do not produce
					// a zero direction.
					if ((_earthPressurePoints[1] - _earthPressurePoints[2]).Magnitude < 0.0000000001)
					{
						if ((_earthPressurePoints[2] - _earthPressurePoints[3]).Magnitude < 0.0000000001)
						{
							d = _earthPressurePoints[4] - _earthPressurePoints[1];
						}
						else
						{
							d = _earthPressurePoints[3] - _earthPressurePoints[1];
						}
					}
					else
					{
						d = _earthPressurePoints[2] - _earthPressurePoints[1];
					}
					// Adding the two unit vectors gives a direction between the arms from point 1,
					// which is scaled to 6 units and then shifted by a further 4 by 6 units to
					// place the α text.
					Vector earthPressurePointsVector = (Vector.Normalize(_earthPressurePoints[0] - _earthPressurePoints[1]) + Vector.Normalize(d)) *
						6 / ScreenScale / PaperScreen;
					arv1v4 = arv12 + earthPressurePointsVector +
					new Vector(4, 6) / ScreenScale / PaperScreen;
				}
				// α is shown to three decimals, for example "α=12.345°".
				EnFixedFontSizeText h = new EnFixedFontSizeText(
					string.Format("α={0:0.000}°", resultData.EachRow[0].Doatsu.Alpha),
					arv1v4,
					DrawTools2.GetFont("角度寸法線フォント"),
					DrawTools2.GetBrush("寸法線ブラシ"));
				h.Alignment = System.Drawing.StringAlignment.Near;
				h.LineAlignment = resultData.EachRow[0].Alpha <= 0.0000000001 ? System.Drawing.StringAlignment.Far : System.Drawing.StringAlignment.Center;
				h.LineAlignment = System.Drawing.StringAlignment.Far;
				layer.Add(h);
			}

			// 土圧作用位置（堅壁から）
			Vector p = this.getBlockAreaPoints()[0];
			// Origin for the x arm: block point 0, or the block's bottom-left corner for a Free
			// wall. XArm is added to this origin's X, while YArm is used as an absolute Y.
			if (applicationData.RetainingWall == RetainingWallType.Free)
			{
				p = dt.GetBottomLeftOfBlock();
			}
			double x = resultData.EachRow[0].Doatsu.XArm + p.X;
			double y = resultData.EachRow[0].Doatsu.YArm;

			// y矢印
			EnLine e = new EnLine(
				new Vector(x, y + (2 / ScreenScale / PaperScreen)),
				new Vector(x, y + (25 / ScreenScale / PaperScreen)),
				DrawTools2.GetPen("pvラインペン"));
			// Two strokes start 2 units from the application point (x, y) and run to 25 units, one
			// along +Y and one along +X; their end points anchor the P labels.
			layer.Add(e);
			// x矢印
			EnLine n = new EnLine(
				new Vector(x + (2 / ScreenScale / PaperScreen), y),
				new Vector(x + (25 / ScreenScale / PaperScreen), y),
				DrawTools2.GetPen("pvラインペン"));
			layer.Add(n);
			// p文字
			EnFixedFontSizeText i = new EnFixedFontSizeText("P", e.P2, DrawTools2.GetFont("pvフォント"), DrawTools2.GetBrush("pvブラシ"));
			i.Alignment = System.Drawing.StringAlignment.Center;
			i.LineAlignment = System.Drawing.StringAlignment.Near;
			// Each P is followed by a subscript in a second font, placed 10 units to the side and
			// 1 unit off.
			layer.Add(i);
			// v．添え字
			EnFixedFontSizeText j = new EnFixedFontSizeText(
				"Ⅴ",
				e.P2 + new Vector(10 / ScreenScale / PaperScreen, 1 / ScreenScale / PaperScreen),
				DrawTools2.GetFont("pvフォント2"),
				DrawTools2.GetBrush("pvブラシ"));
			j.Alignment = System.Drawing.StringAlignment.Center;
			j.LineAlignment = System.Drawing.StringAlignment.Near;
			layer.Add(j);
			// p文字
			EnFixedFontSizeText u = new EnFixedFontSizeText(
				"P",
				n.P2,
				DrawTools2.GetFont("pvフォント"),
				DrawTools2.GetBrush("pvブラシ"));
			u.Alignment = System.Drawing.StringAlignment.Near;
			u.LineAlignment = System.Drawing.StringAlignment.Center;
			layer.Add(u);
			// h．添え字
			EnFixedFontSizeText v = new EnFixedFontSizeText(
				"H",
				n.P2 + new Vector(10 / ScreenScale / PaperScreen, -1 / ScreenScale / PaperScreen),
				DrawTools2.GetFont("pvフォント2"),
				DrawTools2.GetBrush("pvブラシ"));
			v.Alignment = System.Drawing.StringAlignment.Near;
			v.LineAlignment = System.Drawing.StringAlignment.Center;
			layer.Add(v);

			dt.GetBottomRightOfBlock();
			// The trial wedge point sets the X of the vertical dimension line, 120 units to its
			// right.
			Vector newPoint = dt.GetTrialWedgePoint();

			// y寸法線
			var yDimLine = new EnVerticalDimensionLine(
				new Vector(newPoint.X + 120 / ScreenScale / PaperScreen, 0),
				u.Location + new Vector(14, 0) /
				ScreenScale / PaperScreen,
				newPoint.X + 120 / ScreenScale / PaperScreen,
				string.Format("y={0}", System.Math.Round(resultData.EachRow[0].Doatsu.YArm * 1000)),
				DrawTools2.GetFont("寸法線フォント"),
				DrawTools2.GetBrush("寸法線ブラシ"),
				DrawTools2.GetPen("寸法線矢印ペン"),
				DrawTools2.GetPen("寸法線ペン"));
			// Values are in metres and are labelled in rounded millimetres, so a YArm of 0.85
			// shows as "y=850". The dimension ends 14 units right of the horizontal P label.
			yDimLine.DistanceOfAssistLine = DrawTools2.Get<double>("寸法線-補助線離れ") / ScreenScale;
			yDimLine.ExtensionLength = DrawTools2.Get<double>("寸法線-補助線延長") / ScreenScale;
			yDimLine.DistanceOfTextOnScreen = 2;
			layer.Add(yDimLine);


			// X寸法線
			var xDimLine = new EnHorizontalDimensionLine(p, new Vector(x, 0), -60 / ScreenScale / PaperScreen,
				string.Format("x={0}", System.Math.Round(resultData.EachRow[0].Doatsu.XArm * 1000)),
				DrawTools2.GetFont("寸法線フォント"),
				DrawTools2.GetBrush("寸法線ブラシ"),
				DrawTools2.GetPen("寸法線矢印ペン"),
				DrawTools2.GetPen("寸法線ペン"));
			// Measures from the origin p to the arm position x along Y = 0, with the line offset
			// to -60 units.
			xDimLine.DistanceOfAssistLine = DrawTools2.Get<double>("寸法線-補助線離れ") / ScreenScale;
			xDimLine.ExtensionLength = DrawTools2.Get<double>("寸法線-補助線延長") / ScreenScale;
			layer.Add(xDimLine);

			// Both Bq dimensions share one line height, 60 units above back-soil upper point 3.
			var dimFixY = _backSoilUpperPoints[3].Y + 60 / ScreenScale / PaperScreen;
			// Vector.Empty marks a Bq that was not drawn; the Bq2 block checks this to decide
			// where to start.
			var bqLeft = Vector.Empty;
			var bqRight = Vector.Empty;
			if (1E-05 < resultData.EachRow[0].Doatsu.MaxDoatsu().Bq)
			{
				// The label reads "Bq1" when earth-pressure cutting is on, otherwise "Bq"; the
				// value is in millimetres.
				string s1 = string.Format(string.Format(applicationData.ConsidersEarthPressureCutting ? "Bq1={0}" : "Bq={0}", resultData.EachRow[0].Doatsu.MaxDoatsu().Bq * 1000), new object[0]);
				// Bq starts L1 to the right of back-soil point 3 and spans Bq. Both ends are
				// raised 29 units while qVisible is set.
				bqLeft = _backSoilUpperPoints[3] + new Vector(applicationData.L1, 0) + new Vector(0, qVisible ? 29 / ScreenScale / PaperScreen : 0);
				bqRight = _backSoilUpperPoints[3] + new Vector(applicationData.L1 + _resultData.Value.EachRow[0].Doatsu.MaxDoatsu().Bq, 0) + new Vector(0, qVisible ? 29 / ScreenScale / PaperScreen : 0);
				EnHorizontalDimensionLine bq = new EnHorizontalDimensionLine(bqLeft, bqRight, dimFixY, s1,
					DrawTools2.GetFont("寸法線フォント"),
					DrawTools2.GetBrush("寸法線ブラシ"),
					DrawTools2.GetPen("寸法線矢印ペン"),
					DrawTools2.GetPen("寸法線ペン"));
				bq.DistanceOfAssistLine = DrawTools2.Get<double>("寸法線-補助線離れ") / ScreenScale;
				bq.ExtensionLength = DrawTools2.Get<double>("寸法線-補助線延長") / ScreenScale;
				bq.AutoFontSize = false;
				// When the Bq text is not set to the upper side, it is aligned Far, 2 units away.
				if (!this.isBqDimensionTextUpper)
				{
					bq.TextLineAlignment = System.Drawing.StringAlignment.Far;
					bq.DistanceOfTextOnScreen = 2;
				}
				layer.Add(bq);
			}
			// Bq2 follows straight on from Bq's right end when Bq was drawn; otherwise it starts
			// where Bq would have started. Either value must exceed 1e-5 to be drawn.
			if (1E-05 < resultData.EachRow[0].Doatsu.MaxDoatsu().Bq2)
			{
				Vector fromXBq2, toXBq2;
				if (bqLeft.IsEmpty)
				{
					fromXBq2 = _backSoilUpperPoints[3] + new Vector(applicationData.L1, 0) + new Vector(0, qVisible ? 29 / ScreenScale / PaperScreen : 0);
					toXBq2 = _backSoilUpperPoints[3] + new Vector(applicationData.L1 + _resultData.Value.EachRow[0].Doatsu.MaxDoatsu().Bq2, 0) + new Vector(0, qVisible ? 29 / ScreenScale / PaperScreen : 0);
				}
				else
				{
					fromXBq2 = bqRight;
					toXBq2 = fromXBq2 + new Vector(resultData.EachRow[0].Doatsu.MaxDoatsu().Bq2, 0);
				}

				// Only the report figure prefixes the value with "Bq2="; the screen shows the bare
				// number in millimetres.
				string s2 = string.Format(string.Format(this._isForReport ? "Bq2={0:0}" : "{0:0}", resultData.EachRow[0].Doatsu.MaxDoatsu().Bq2 * 1000), new object[0]);
				EnHorizontalDimensionLine bqBq = new EnHorizontalDimensionLine(fromXBq2, toXBq2, dimFixY, s2,
					DrawTools2.GetFont("寸法線フォント"),
					DrawTools2.GetBrush("寸法線ブラシ"),
					DrawTools2.GetPen("寸法線矢印ペン"),
					DrawTools2.GetPen("寸法線ペン"));
				bqBq.DistanceOfAssistLine = DrawTools2.Get<double>("寸法線-補助線離れ") / ScreenScale;
				bqBq.ExtensionLength = DrawTools2.Get<double>("寸法線-補助線延長") / ScreenScale;
				bqBq.AutoFontSize = false;
				// The XOR puts the Bq2 text on the side opposite to Bq when both are drawn. For
				// example, with the upper flag false, Bq is aligned Far and Bq2 keeps the default
				// alignment. A lone Bq2 follows the rule Bq would have used.
				if (this.isBqDimensionTextUpper ^ bqLeft.IsEmpty)
				{
					bqBq.TextLineAlignment = System.Drawing.StringAlignment.Far;
					bqBq.DistanceOfTextOnScreen = 14;
				}
				layer.Add(bqBq);
			}
		}


		/// <summary>
		/// Unlike the earth-pressure method, lengths here are divided by ScreenScale only.
		/// </summary>
		public void AddFluidDimensionLineLayer2(IEnLayer layer)
		{
			FutonKagoApplicationData applicationData = this._applicationData.Value;
			KagoDrawingTools tool = new KagoDrawingTools(this._applicationData.Value, this._resultData.Value);
			double marginX = 0;
			// marginX is 0 unless the wall is Free, in which case the block's bottom-left X is
			// used.
			if (applicationData.RetainingWall == RetainingWallType.Free)
			{
				marginX = tool.GetBottomLeftOfBlock().X;
			}

			// groundWaterLevel is Hd + Df, which is the upper end of the D1 span.
			var groundWaterLevel = this._applicationData.Value.Hd + this._applicationData.Value.Df;
			
			// frontWaterSurface stays 0 unless Df exceeds 1e-5.
			var frontWaterSurface = 0.0; // 前面の水位線
			if (this._applicationData.Value.Df > 0.00001 && this._applicationData.Value.Df > 0.00001)
			{
				frontWaterSurface = this._applicationData.Value.Df;
			}
			// The back level stays 0 unless front water is considered. It is then Df + Hd without
			// water shielding, H2 with shielding and back water, and otherwise 0.
			var backWaterSurface = 0.0; // 背面の水位線
			if (this._applicationData.Value.ConsidersFrontWater)
			{
				if (!this._applicationData.Value.ConsidersWaterShield)
				{
					backWaterSurface = this._applicationData.Value.Df + this._applicationData.Value.Hd; // 水密処理しない場合は前面水
				}
				else if (this._applicationData.Value.ConsidersBackWater)
				{
					backWaterSurface = this._applicationData.Value.H2; // 水密処理し背面水を考慮する場合はH2水
				}
			}

			// No D1 or D2 markers are drawn unless ConsidersFruid is set.
			if (applicationData.ConsidersFruid) //自動的に水位線を出いているなら
			{
				// D1の寸法線
				Vector d1Line1Point1 = new Vector(marginX - FrontFruidLineMarginWidth2 / ScreenScale, frontWaterSurface);
				// D1 spans from frontWaterSurface to groundWaterLevel on a line left of marginX.
				// Its midpoint, moved 40 units further left, is where the arrow ends and the
				// right-aligned "D1" text sits.
				Vector d1Line1Point2 = new Vector(marginX - FrontFruidLineMarginWidth2 / ScreenScale, groundWaterLevel);
				Vector aD1Line1Point1 = d1Line1Point1 - new Vector(20 / ScreenScale, 0);
				Vector aD1Line1Point2 = d1Line1Point2 - new Vector(20 / ScreenScale, 0);

				Vector aD1Middle = Vector.Middle(aD1Line1Point1, aD1Line1Point2);
				Vector aD1Middle1 = aD1Middle - new Vector(20 / ScreenScale, 0);
				EnLine d1ArrowLine = new EnLine(aD1Middle, aD1Middle1, DrawTools2.GetPen("作用位置線ペン"));
				layer.Add(d1ArrowLine);
				EnFixedFontSizeText d1Text = new EnFixedFontSizeText("D1", aD1Middle1, DrawTools2.GetFont("pvフォント"), DrawTools2.GetBrush("pvブラシ"));
				d1Text.Alignment = System.Drawing.StringAlignment.Far;
				d1Text.LineAlignment = System.Drawing.StringAlignment.Center;
				layer.Add(d1Text);
				Vector aD1To = aD1Middle1 - new Vector(16 / ScreenScale, 0);
				Vector aD1From = new Vector(aD1Middle1.X, 0);
				// The label is the midpoint height times 1000 without rounding. With Df = 1 and Hd
				// = 2 the span is 1 to 3, so it shows "y1=2000".
				var dim = new EnVerticalDimensionLine(
					aD1From,
					aD1To,
					aD1From.X - 38 / ScreenScale,
					string.Format("y1={0}", aD1Middle1.Y * 1000),
					DrawTools2.GetFont("寸法線フォント"),
					DrawTools2.GetBrush("寸法線ブラシ"),
					DrawTools2.GetPen("寸法線矢印ペン"),
					DrawTools2.GetPen("寸法線ペン"));
				dim.DistanceOfAssistLine = DrawTools2.Get<double>("寸法線-補助線離れ") / ScreenScale;
				dim.ExtensionLength = DrawTools2.Get<double>("寸法線-補助線延長") / ScreenScale;
				layer.Add(dim);

				// D2 is drawn only when earth pressure is not considered, and then either without
				// water shielding, or with shielding where Df is below H2.
				if (!applicationData.ConsidersEarthPressure && !applicationData.ConsidersWaterShield || !applicationData.ConsidersEarthPressure && applicationData.ConsidersWaterShield && applicationData.Df < applicationData.H2)
				{
					// This mirrors D1 on the right side, spanning frontWaterSurface to
					// backWaterSurface. With Df = 1 and a back level H2 = 3, the midpoint gives
					// "y2=2000".
					Vector d2Line1Point1 = new Vector(tool.GetRightSideX() + BackFruidLineMarginWidth2 / ScreenScale, frontWaterSurface);
					Vector d2Line1Point2 = new Vector(tool.GetRightSideX() + BackFruidLineMarginWidth2 / ScreenScale, backWaterSurface);
					Vector aD2Line1Point1 = d2Line1Point1 + new Vector(20 / ScreenScale, 0);
					Vector aD2Line1Point2 = d2Line1Point2 + new Vector(20 / ScreenScale, 0);
					Vector aD2Middle = Vector.Middle(aD2Line1Point1, aD2Line1Point2);
					Vector aD2Middle1 = aD2Middle + new Vector(20 / ScreenScale, 0);
					EnLine d2ArrowLine = new EnLine(aD2Middle, aD2Middle1, DrawTools2.GetPen("作用位置線ペン"));
					layer.Add(d2ArrowLine);
					EnFixedFontSizeText d2Text = new EnFixedFontSizeText("D2", aD2Middle1 + new Vector(2 / ScreenScale, 0), DrawTools2.GetFont("pvフォント"), DrawTools2.GetBrush("pvブラシ"));
					d2Text.Alignment = System.Drawing.StringAlignment.Near;
					d2Text.LineAlignment = System.Drawing.StringAlignment.Center;
					layer.Add(d2Text);

					// The dimension ends 18 units right of the arrow tip and measures from Y = 0;
					// the dimension line itself is set 32 units further right.
					Vector aD2To = aD2Middle1 + new Vector(18 / ScreenScale, 0);
					Vector aD2From = new Vector(aD2To.X, 0);
					var dim2 = new EnVerticalDimensionLine(
						aD2From,
						aD2To,
						aD2From.X + 32 / ScreenScale,
						string.Format("y2={0}", aD2Middle1.Y * 1000),
						DrawTools2.GetFont("寸法線フォント"),
						DrawTools2.GetBrush("寸法線ブラシ"),
						DrawTools2.GetPen("寸法線矢印ペン"),
						DrawTools2.GetPen("寸法線ペン"));
					dim2.DistanceOfAssistLine = DrawTools2.Get<double>("寸法線-補助線離れ") / ScreenScale;
					dim2.ExtensionLength = DrawTools2.Get<double>("寸法線-補助線延長") / ScreenScale;
					layer.Add(dim2);
				}
			}
		}

		#endregion
	}


}
