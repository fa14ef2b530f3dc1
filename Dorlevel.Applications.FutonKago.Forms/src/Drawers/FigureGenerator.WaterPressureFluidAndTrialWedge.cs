/*
 * Builds the drawing entities for the water figures: vertical dimension lines for the Df, Hd and
 * H2 heights, water pressure polygons with arrow marks, fluid force hatching in front of and
 * behind the block, and a fan of trial wedge lines. Each method reads the current application and
 * result data, creates a KagoDrawingTools to locate the block, and adds entities to the layer it
 * is given. Sizes given in screen units are turned into drawing units by dividing by ScreenScale
 * and then PaperScreen. AddWaterPressureLayer calls calculatePwPoints before it reads _pwv1Points,
 * _pwv2Points and _pwh2Points. Four methods repeat the same rule for the back water level yHd2.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Dorlevel.Geometry;
using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Drawing;
using Dorlevel.Drawing.Entities;
using Dorlevel.Drawing.Symbols;
using RMath = System.Math;


namespace Dorlevel.Applications.FutonKago.Forms.Drawers
{
    public partial class FigureGenerator
    {
		/// <summary>
		/// Draws up to three vertical dimension lines. Df runs from ground level to the embedment
		/// depth and Hd from there to the front water surface, both left of the block. H2 is the
		/// back water level, drawn right of the block. isForReport adds a "Df=", "Hd=" or "H2="
		/// prefix to each label and moves the H2 line.
		/// </summary>
		public void AddWaterDimensionLayer(IEnLayer layer, bool isForReport = false)
		{
            FutonKagoApplicationData data = _applicationData.Value;
            FutonKagoApplicationResultData resultData = _resultData.Value;
            KagoDrawingTools tools = new KagoDrawingTools(data, resultData);
            Vector blp = tools.GetBottomLeftOfBlock();
			// Stays 0 when Df is zero or within 1e-5 of it, so the Hd line then starts at ground
			// level.
			double dfBottom = 0;

			if (_applicationData.Value.Df > 1e-5)
			{
				dfBottom = _applicationData.Value.Df;
			}

			// Column x for the Df and Hd lines, WaterLeftWidth screen units left of the block's
			// bottom-left corner. For example, WaterLeftWidth 50, ScreenScale 2 and PaperScreen 1
			// put it 25 drawing units to the left.
			double x = blp.X - WaterLeftWidth / ScreenScale / PaperScreen;
			double top = _applicationData.Value.Hd + _applicationData.Value.Df;

            // Screen offset of the dimension line's anchor. With front water it widens by
            // WaterLeftWidth so the line stays clear of the water figure drawn on that side.
            int assistLenght = 40;
            if (data.ConsidersFrontWater)
            {
                assistLenght = 40 + WaterLeftWidth;
            }

			if (dfVisible)
			{
				// Labels show the height times 1000; Df 0.5 gives "Df=500" in a report and "500"
				// on screen. The outer string.Format formats the finished text again, which leaves
				// it unchanged because it holds no braces.
				string textFormat = (isForReport) ? "Df={0}" : "{0}";	
				// Spans y = 0 to dfBottom. The start point sits on the anchor x and the end point
				// on the column x, and the anchor argument is the same offset x.
				EnVerticalDimensionLine vdlDf = new EnVerticalDimensionLine
					(
					new Vector(blp.X - assistLenght / ScreenScale / PaperScreen, 0),
					new Vector(x, dfBottom), blp.X - assistLenght / ScreenScale / PaperScreen,
					string.Format(string.Format(textFormat, _applicationData.Value.Df * 1000)),
					DrawTools2.GetFont("寸法線フォント"),
					DrawTools2.GetBrush("寸法線ブラシ"),
					DrawTools2.GetPen("寸法線矢印ペン"),
					DrawTools2.GetPen("寸法線ペン")
					);
				// The gap and extension settings are in screen units, so they are divided by
				// ScreenScale only. DistanceOfTextOnScreen is passed unscaled. The Df label uses
				// the below-text distance and Far alignment.
				vdlDf.DistanceOfAssistLine = DrawTools2.Get<double>("寸法線-補助線離れ") / ScreenScale;
				vdlDf.DistanceOfTextOnScreen = DrawTools2.Get<double>("寸法線-下配置テキスト離れ");
				vdlDf.ExtensionLength = DrawTools2.Get<double>("寸法線-補助線延長") / ScreenScale;
				vdlDf.TextLineAlignment = StringAlignment.Far;
				layer.Add(vdlDf);
			}

			// Hd is dimensioned only when it is positive, front water is on, and it differs from
			// H1 by more than 1e-5.
			if (_applicationData.Value.Hd > 1e-5 &&
				_applicationData.Value.ConsidersFrontWater &&
				1e-5 < RMath.Abs(_applicationData.Value.Hd - _applicationData.Value.H1))
			{
				string textFormat = (isForReport) ? "Hd={0}" : "{0}";
				// Spans dfBottom to top (Df + Hd), stacked directly above the Df line in the same
				// column.
				EnVerticalDimensionLine vdlHd = new EnVerticalDimensionLine
					(
					new Vector(x, dfBottom),
					new Vector(x, top), blp.X - assistLenght / ScreenScale / PaperScreen,
					string.Format(string.Format(textFormat, _applicationData.Value.Hd * 1000)),
					DrawTools2.GetFont("寸法線フォント"),
					DrawTools2.GetBrush("寸法線ブラシ"),
					DrawTools2.GetPen("寸法線矢印ペン"),
					DrawTools2.GetPen("寸法線ペン")
					);
                vdlHd.DistanceOfAssistLine = DrawTools2.Get<double>("寸法線-補助線離れ") / ScreenScale;
                vdlHd.DistanceOfTextOnScreen = DrawTools2.Get<double>("寸法線-テキスト離れ");
                vdlHd.ExtensionLength = DrawTools2.Get<double>("寸法線-補助線延長") / ScreenScale;
				layer.Add(vdlHd);
			}

			// Back water level. With no front water it is 0. Without a water shield it equals the
			// front level Df + Hd. With a shield it is H2 only when back water is on, and 0
			// otherwise. A value of 0 suppresses the H2 dimension below.
			double yHd2 = 0;
			if (_applicationData.Value.ConsidersFrontWater)
			{
				if (_applicationData.Value.ConsidersWaterShield == false)
				{
					yHd2 = _applicationData.Value.Df + _applicationData.Value.Hd;
				}
				else
				{
					if (_applicationData.Value.ConsidersBackWater)
					{
						yHd2 = _applicationData.Value.H2;
					}
				}
			}


			if (_applicationData.Value.ConsidersWaterShield && yHd2 > 0)
			{
				Vector start, end;
				// On screen, without earth pressure, the line sits WaterRightWidth out from the
				// block. In a report, or with earth pressure, it sits H2DimensionLineMargin out.
				double xHd2 = ((!_applicationData.Value.ConsidersEarthPressure) && (isForReport == false)) ? WaterRightWidth : H2DimensionLineMargin;
				
				// Chooses the base x for the line: the block's right side from GetRightSideX, or
				// the block's bottom-right corner.
				if (H2DimensionLineOriginBottomRight == false)
				{
                    start = new Vector(tools.GetRightSideX() + xHd2 / ScreenScale / PaperScreen, 0);
                    end = new Vector(start.X, yHd2);
				}
				else
				{
					start = new Vector(tools.GetBottomRightOfBlock().X + xHd2 / ScreenScale / PaperScreen, 0);
					end = new Vector(tools.GetBottomRightOfBlock().X + xHd2 / ScreenScale / PaperScreen, yHd2);
				}

				// Because yHd2 equals Df + Hd when there is no shield, the "H2" label then shows
				// the front water height.
				string textFormat = (isForReport == true) ? "H2={0}" : "{0}";
				// The anchor x is pushed out by H2AssistLineLength only on screen without earth
				// pressure; otherwise it equals start.X.
				EnVerticalDimensionLine vdlHd2 = new EnVerticalDimensionLine
					(
					start, end,
					start.X + ((!_applicationData.Value.ConsidersEarthPressure) && isForReport == false ? (H2AssistLineLength / ScreenScale / PaperScreen) : 0),
					string.Format(string.Format(textFormat, yHd2 * 1000)),
					DrawTools2.GetFont("寸法線フォント"),
					DrawTools2.GetBrush("寸法線ブラシ"),
					DrawTools2.GetPen("寸法線矢印ペン"),
					DrawTools2.GetPen("寸法線ペン")
					);
                vdlHd2.DistanceOfAssistLine = DrawTools2.Get<double>("寸法線-補助線離れ") / ScreenScale;
                vdlHd2.DistanceOfTextOnScreen = DrawTools2.Get<double>("寸法線-テキスト離れ");
                vdlHd2.ExtensionLength = DrawTools2.Get<double>("寸法線-補助線延長") / ScreenScale;
				layer.Add(vdlHd2);
			}
		}

		/// <summary>
		/// Draws the water pressure polygons from the first row's result, shifted to the block's
		/// bottom-left, with no arrow marks. Unlike AddWaterPressureLayer, it also uses the result
		/// polygons for the back side.
		/// </summary>
		public void AddWaterPressureLayer2(IEnLayer layer)
		{
			FutonKagoApplicationData data = _applicationData.Value;
			FutonKagoApplicationResultData resultData = _resultData.Value;
			KagoDrawingTools tools = new KagoDrawingTools(data, resultData);
			Vector pos = tools.GetBottomLeftOfBlock();

			double yHd2 = 0;
			if (_applicationData.Value.ConsidersFrontWater)
			{
				if (_applicationData.Value.ConsidersWaterShield == false)
				{
					yHd2 = _applicationData.Value.Df + _applicationData.Value.Hd;
				}
				else
				{
					if (_applicationData.Value.ConsidersBackWater)
					{
						yHd2 = _applicationData.Value.H2;
					}
				}
			}

			// hdEnable needs positive Hd and front water. hd2Enable needs a shield and a positive
			// back level. Both repeat the conditions used for the dimension lines.
			bool hdEnable = (_applicationData.Value.Hd > 1e-5 && _applicationData.Value.ConsidersFrontWater);
			bool hd2Enable = _applicationData.Value.ConsidersWaterShield && yHd2 > 0;

			if (hdEnable || dfVisible)
			{
				List<Vector> vList = new List<Vector>();
				// Only EachRow[0] is drawn. Each vertex is offset by pos, and the first vertex is
				// appended to close the outline, so the polygon needs at least one vertex or
				// vList[0] throws.
				foreach (var v in resultData.EachRow[0].WaterPressure.FrontHorizontalPolygon)
				{
					vList.Add(v + pos);
				}
				vList.Add(vList[0]);

				EnPolygon polygon = new EnPolygon(vList, DrawTools2.GetPen("水圧ポリゴン線"), DrawTools2.GetBrush("透明ブラシ"));
				layer.Add(polygon);
			}

			if (data.ConsidersWaterPressureVerticalForce)
			{
				if (hdEnable || dfVisible)
				{
					List<Vector> vList = new List<Vector>();
					foreach (var v in resultData.EachRow[0].WaterPressure.FrontVerticalPolygon)
					{
						vList.Add(v + pos);
					}
					vList.Add(vList[0]);
					{
						EnPolygon polygon = new EnPolygon(vList, DrawTools2.GetPen("水圧ポリゴン線"), DrawTools2.GetBrush("透明ブラシ"));
						layer.Add(polygon);
					}
				}

				// Because && binds tighter than ||, this reads: dfVisible, or hd2Enable, or (no
				// water shield and (hdEnable or dfVisible)).
				if (dfVisible || (hd2Enable || (!data.ConsidersWaterShield) && (hdEnable || dfVisible)))
				{
					List<Vector> vList = new List<Vector>();
					foreach (var v in resultData.EachRow[0].WaterPressure.BackVerticalPolygon)
					{
						vList.Add(v + pos);
					}
					vList.Add(vList[0]);
					{
						EnPolygon polygon = new EnPolygon(vList, DrawTools2.GetPen("水圧ポリゴン線"), DrawTools2.GetBrush("透明ブラシ"));
						layer.Add(polygon);
					}
				}
			}
			// The back horizontal polygon is drawn whether or not vertical water force is
			// considered.
			if (dfVisible || (hd2Enable || (!data.ConsidersWaterShield) && (hdEnable || dfVisible)))
			{
				List<Vector> vList = new List<Vector>();
				foreach (var v in resultData.EachRow[0].WaterPressure.BackHorizontalPolygon)
				{
					vList.Add(v + pos);
				}
				vList.Add(vList[0]);
				{
					EnPolygon polygon = new EnPolygon(vList, DrawTools2.GetPen("水圧ポリゴン線"), DrawTools2.GetBrush("透明ブラシ"));
					layer.Add(polygon);
				}
			}
		}

		/// <summary>
		/// Same drawing choices as AddWaterPressureLayer2. It adds short arrow marks when
		/// _isForReport is false and takes the back polygons from point arrays that
		/// calculatePwPoints fills.
		/// </summary>
		public void AddWaterPressureLayer(IEnLayer layer)
		{
			FutonKagoApplicationData data = _applicationData.Value;
			FutonKagoApplicationResultData resultData = _resultData.Value;
			KagoDrawingTools tools = new KagoDrawingTools(data, resultData);
			Vector pos = tools.GetBottomLeftOfBlock();

			double yHd2 = 0;
			if (data.ConsidersFrontWater)
			{
				if (data.ConsidersWaterShield == false)
				{
					yHd2 = data.Df + data.Hd;
				}
				else
				{
					if (data.ConsidersBackWater)
					{
						yHd2 = data.H2;
					}
				}
			}

			// Must run before any read of _pwv1Points, _pwv2Points or _pwh2Points below.
			calculatePwPoints();

			bool hdEnable = (data.Hd > 1e-5 && data.ConsidersFrontWater);
			bool hd2Enable = data.ConsidersWaterShield && yHd2 > 0;

			//水圧水平成分の表示
			if (hdEnable || dfVisible)
			{
				List<Vector> vList = new List<Vector>();
				foreach (var v in resultData.EachRow[0].WaterPressure.FrontHorizontalPolygon)
				{
					vList.Add(v + pos);
				}
				vList.Add(vList[0]);

				EnPolygon polygon = new EnPolygon(vList, DrawTools2.GetPen("水圧ポリゴン線"), DrawTools2.GetBrush("透明ブラシ"));
				layer.Add(polygon);

				if (_isForReport == false)
				{
					// Horizontal mark at the front lever arm height, 25 screen units long and
					// pointing left from the second polygon vertex. FrontYArm is used without the
					// pos offset.
					var line = new EnLine
						(
						new Vector(vList[1].X, resultData.EachRow[0].WaterPressure.FrontYArm.Value),
						new Vector(vList[1].X - 25 / ScreenScale / PaperScreen, resultData.EachRow[0].WaterPressure.FrontYArm.Value),
						DrawTools2.GetPen("水圧矢印")
						);
					layer.Add(line);
				}
			}

			if (data.ConsidersWaterPressureVerticalForce)
			{
				if (hdEnable || dfVisible)
				{
					List<Vector> vList = new List<Vector>();
					foreach (var v in resultData.EachRow[0].WaterPressure.FrontVerticalPolygon)
					{
						vList.Add(v + pos);
					}
					vList.Add(vList[0]);
					{
						EnPolygon polygon = new EnPolygon(vList, DrawTools2.GetPen("水圧ポリゴン線"), DrawTools2.GetBrush("透明ブラシ"));
						layer.Add(polygon);

						if (_isForReport == false)
						{
							// Vertical mark at _pwv1Points[1].X plus FrontXArm, running 25 screen
							// units upward from FrontYArm.
							var line = new EnLine
							(
								new Vector(_pwv1Points[1].X + resultData.EachRow[0].WaterPressure.FrontXArm.Value, resultData.EachRow[0].WaterPressure.FrontYArm.Value),
								new Vector(_pwv1Points[1].X + resultData.EachRow[0].WaterPressure.FrontXArm.Value, resultData.EachRow[0].WaterPressure.FrontYArm.Value + 25 / ScreenScale / PaperScreen),
								DrawTools2.GetPen("水圧矢印")
							);
							layer.Add(line);
						}
					}
				}

				if (dfVisible || (hd2Enable || ((!data.ConsidersWaterShield) && (hdEnable || dfVisible))))
				{
					//PolygonPw1は表示位置が異なる為、_pwv2Pointsを使う
					EnPolygon polygon = new EnPolygon(_pwv2Points, DrawTools2.GetPen("水圧ポリゴン線"), DrawTools2.GetBrush("透明ブラシ"));
					layer.Add(polygon);

					if (_isForReport == false)
					{
						// The end Y is BackYArm minus 25 screen units times ±1. For a gravity wall
						// the factor is -1, so the mark runs upward; for other wall types it runs
						// downward.
						var line = new EnLine
							(
							new Vector(_pwv1Points[1].X + resultData.EachRow[0].WaterPressure.BackXArm.Value, resultData.EachRow[0].WaterPressure.BackYArm.Value),
                            new Vector(_pwv1Points[1].X + resultData.EachRow[0].WaterPressure.BackXArm.Value, resultData.EachRow[0].WaterPressure.BackYArm.Value - 25 / ScreenScale / PaperScreen * (_applicationData.Value.RetainingWall == RetainingWallType.Gravity ? -1 : 1)),
							DrawTools2.GetPen("水圧矢印")
							);
						layer.Add(line);
					}
				}
			}
			if (dfVisible || (hd2Enable || ((!data.ConsidersWaterShield) && (hdEnable || dfVisible))))
			{
				// Unlike the front polygons, _pwh2Points is passed as is, with no closing vertex
				// appended here.
				EnPolygon polygon = new EnPolygon(_pwh2Points, DrawTools2.GetPen("水圧ポリゴン線"), DrawTools2.GetBrush("透明ブラシ"));
				layer.Add(polygon);

				if (_isForReport == false)
				{
					// Horizontal mark at BackYArm, starting at the first point of _pwh2Points and
					// extending 25 screen units to the right.
					var line = new EnLine
						(
						new Vector(_pwh2Points[0].X, resultData.EachRow[0].WaterPressure.BackYArm.Value),
						new Vector(_pwh2Points[0].X + 25 / ScreenScale / PaperScreen, resultData.EachRow[0].WaterPressure.BackYArm.Value),
						DrawTools2.GetPen("水圧矢印")
						);
					layer.Add(line);
				}
			}
		}

		/// <summary>
		/// Draws fluid force hatching with a tick every 15 screen units, using the "2" margin
		/// widths. AddFluidLayer is the same routine with 10-unit spacing and its own margins.
		/// </summary>
		public void AddFluidLayer2(IEnLayer layer)
		{
			FutonKagoApplicationData data = _applicationData.Value;
			FutonKagoApplicationResultData resultData = _resultData.Value;
            KagoDrawingTools tools = new KagoDrawingTools(data, resultData);

            // Front hatching is anchored at the block's bottom-left for RetainingWallType.Free and
            // at x = 0 for other types.
            double xFront = 0;
			// For RetainingWallType.Free the front hatching is anchored at the block's
			// bottom-left. For other types it is anchored at x = 0.
			if (_applicationData.Value.RetainingWall == RetainingWallType.Free)
			{
				xFront = tools.GetBottomLeftOfBlock().X;
			}

			// dfBottom stays 0 unless Df exceeds 1e-5; the condition tests the same value twice.
			double dfBottom = 0;
			if (_applicationData.Value.Df > 1e-5 && _applicationData.Value.Df > 1e-5)
			{
				dfBottom = _applicationData.Value.Df;
			}

			double top = _applicationData.Value.Hd + _applicationData.Value.Df;

			double yHd2 = 0;
			if (_applicationData.Value.ConsidersFrontWater)
			{
				if (_applicationData.Value.ConsidersWaterShield == false)
				{
					yHd2 = _applicationData.Value.Df + _applicationData.Value.Hd;
				}
				else
				{
					if (_applicationData.Value.ConsidersBackWater)
					{
						yHd2 = _applicationData.Value.H2;
					}
				}
			}

			// Nothing is drawn unless fluid force is considered.
			if (data.ConsidersFruid)
			{
				// Two vertical lines, 20 screen units apart, from dfBottom to the front water top.
				// They sit FrontFruidLineMarginWidth2 screen units left of xFront.
				Vector a = new Vector(xFront - FrontFruidLineMarginWidth2 / ScreenScale / PaperScreen, dfBottom);
				Vector b = new Vector(xFront - FrontFruidLineMarginWidth2 / ScreenScale / PaperScreen, top);

				Vector aa = a - new Vector(20 / ScreenScale / PaperScreen, 0);
				Vector bb = b - new Vector(20 / ScreenScale / PaperScreen, 0);

				EnLine lineA = new EnLine(a, b, DrawTools2.GetPen("流体力線"));
				layer.Add(lineA);
				EnLine lineB = new EnLine(aa, bb, DrawTools2.GetPen("流体力線"));
				layer.Add(lineB);
				// Number of ticks is the height in screen units divided by 15, truncated after
				// adding 0.5. For example, a height of 1.2 drawing units at a combined scale of
				// 100 gives 120 / 15 = 8 ticks. A height of zero or less gives none.
				int count = (int)((b.Y - a.Y) * ScreenScale * PaperScreen / 15 + 0.5);
				for (int i = 0; i < count; i++)
				{
					// Ticks are centred in 15-unit slots, so the first sits half a slot (7.5
					// screen units) above dfBottom.
					Vector start = new Vector(bb.X, dfBottom + (i + 0.5) * (15 / ScreenScale / PaperScreen));
					Vector end = start + new Vector(20 / ScreenScale / PaperScreen, 0);
					// Each tick runs from the outer line to the inner one, pointing right toward
					// the block.
					EnLine lineI = new EnLine(start, end, DrawTools2.GetPen("流体力矢印"));
					layer.Add(lineI);
				}

				// && binds tighter than ||. Back hatching needs no earth pressure together with
				// either no water shield, or a shield with Df below H2.
				if (_applicationData.Value.ConsidersEarthPressure == false && _applicationData.Value.ConsidersWaterShield == false ||
					_applicationData.Value.ConsidersEarthPressure == false && 
					_applicationData.Value.ConsidersWaterShield == true && 
					_applicationData.Value.Df < _applicationData.Value.H2)
				{
					// The back pair runs from dfBottom up to the back level yHd2 and sits
					// BackFruidLineMarginWidth2 right of the block's right side. The second line
					// lies 20 units further right.
					Vector c = new Vector(tools.GetRightSideX() + BackFruidLineMarginWidth2 / ScreenScale / PaperScreen, dfBottom);
					Vector d = new Vector(tools.GetRightSideX() + BackFruidLineMarginWidth2 / ScreenScale / PaperScreen, yHd2);

					Vector cc = c + new Vector(20 / ScreenScale / PaperScreen, 0);
					Vector dd = d + new Vector(20 / ScreenScale / PaperScreen, 0);

					EnLine lineA2 = new EnLine(c, d, DrawTools2.GetPen("流体力線"));
					layer.Add(lineA2);
					EnLine lineB2 = new EnLine(cc, dd, DrawTools2.GetPen("流体力線"));
					layer.Add(lineB2);
					// When yHd2 is not above dfBottom, count2 is zero or less and no ticks are
					// drawn.
					int count2 = (int)((d.Y - c.Y) * ScreenScale * PaperScreen / 15 + 0.5);
					for (int i = 0; i < count2; i++)
					{
						Vector start = new Vector(d.X, c.Y + (i + 0.5) * (15 / ScreenScale / PaperScreen));
						Vector end = start + new Vector(20 / ScreenScale / PaperScreen, 0);
						// Start and end are passed reversed, so each tick runs from the outer line
						// back to the inner one, pointing left toward the block.
						EnLine lineI = new EnLine(end, start, DrawTools2.GetPen("流体力矢印"));
						layer.Add(lineI);
					}
				}
			}
        }

		/// <summary>
		/// Same structure as AddFluidLayer2, but it uses the FrontFruidLineMarginWidth and
		/// BackFruidLineMarginWidth margins and one tick every 10 screen units.
		/// </summary>
		public void AddFluidLayer(IEnLayer layer)
		{
			FutonKagoApplicationData data = _applicationData.Value;
			FutonKagoApplicationResultData resultData = _resultData.Value;
            KagoDrawingTools tools = new KagoDrawingTools(data, resultData);

            double xFront = 0;
			if (_applicationData.Value.RetainingWall == RetainingWallType.Free)
			{
				xFront = tools.GetBottomLeftOfBlock().X;
			}

			double dfBottom = 0;
			if (_applicationData.Value.Df > 1e-5 && _applicationData.Value.Df > 1e-5)
			{
				dfBottom = _applicationData.Value.Df;
			}

			double top = _applicationData.Value.Hd + _applicationData.Value.Df;

			double yHd2 = 0;
			if (_applicationData.Value.ConsidersFrontWater)
			{
				if (_applicationData.Value.ConsidersWaterShield == false)
				{
					yHd2 = _applicationData.Value.Df + _applicationData.Value.Hd;
				}
				else
				{
					if (_applicationData.Value.ConsidersBackWater)
					{
						yHd2 = _applicationData.Value.H2;
					}
				}
			}

			if (data.ConsidersFruid)
			{
				Vector a = new Vector(xFront - FrontFruidLineMarginWidth / ScreenScale / PaperScreen, dfBottom);
				Vector b = new Vector(xFront - FrontFruidLineMarginWidth / ScreenScale / PaperScreen,  top);

				Vector aa = a - new Vector(20 / ScreenScale / PaperScreen, 0);
				Vector bb = b - new Vector(20 / ScreenScale / PaperScreen, 0);

				EnLine lineA = new EnLine(a, b, DrawTools2.GetPen("流体力線"));
				layer.Add(lineA);
				EnLine lineB = new EnLine(aa, bb, DrawTools2.GetPen("流体力線"));
				layer.Add(lineB);
				// With 10-unit slots, the 1.2-unit height at scale 100 gives 120 / 10 = 12 ticks,
				// the first one 5 screen units above dfBottom.
				int count = (int)((b.Y - a.Y) * ScreenScale * PaperScreen / 10 + 0.5);
				for (int i = 0; i < count; i++)
				{
					Vector start = new Vector(bb.X, dfBottom + (i + 0.5) * (10 / ScreenScale / PaperScreen));
					Vector end = start + new Vector(20 / ScreenScale / PaperScreen, 0);
					EnLine lineI = new EnLine(start, end, DrawTools2.GetPen("流体力矢印"));
					layer.Add(lineI);
				}

				if (_applicationData.Value.ConsidersEarthPressure == false && _applicationData.Value.ConsidersWaterShield == false ||
					_applicationData.Value.ConsidersEarthPressure == false &&
					_applicationData.Value.ConsidersWaterShield == true &&
					_applicationData.Value.Df < _applicationData.Value.H2)
				{
					Vector c = new Vector(tools.GetRightSideX() + BackFruidLineMarginWidth / ScreenScale / PaperScreen, dfBottom);
					Vector d = new Vector(tools.GetRightSideX() + BackFruidLineMarginWidth / ScreenScale / PaperScreen, yHd2);

					Vector cc = c + new Vector(20 / ScreenScale / PaperScreen, 0);
					Vector dd = d + new Vector(20 / ScreenScale / PaperScreen, 0);

					EnLine lineA2 = new EnLine(c, d, DrawTools2.GetPen("流体力線"));
					layer.Add(lineA2);
					EnLine lineB2 = new EnLine(cc, dd, DrawTools2.GetPen("流体力線"));
					layer.Add(lineB2);
					int count2 = (int)((d.Y - c.Y) * ScreenScale * PaperScreen / 10 + 0.5);
					for (int i = 0; i < count2; i++)
					{
						Vector start = new Vector(d.X, c.Y + (i + 0.5) * (10 / ScreenScale / PaperScreen));
						Vector end = start + new Vector(20 / ScreenScale / PaperScreen, 0);
						EnLine lineI = new EnLine(end, start, DrawTools2.GetPen("流体力矢印"));
						layer.Add(lineI);
					}
				}
			}
		}

		/// <summary>
		/// Draws a fan of trial wedge lines from the trial wedge point, one for each pitch step
		/// between OmegaStart and OmegaEnd.
		/// </summary>
		public void AddTrialWedgeLayer(IEnLayer layer)
		{
			var data = _applicationData.Value;
			var resultData = _resultData.Value;
            var tools = new KagoDrawingTools(data, resultData);

			// Line length is twice H0 + H1.
			double r = (data.H0 + data.H1) * 2;

			Vector tp = tools.GetTrialWedgePoint();

			// Counts both ends. For example, OmegaStart 30, OmegaEnd 60 and pitch 5 give 30 / 5 +
			// 1 = 7 lines. When the range is not a multiple of the pitch, truncation stops the
			// last line below OmegaEnd.
			int count = (int)((data.OmegaEnd - data.OmegaStart) / data.KusabiPitch) + 1;
			for (int i = 0; i < count; i++)
			{
				// The angle is in degrees and is converted to radians. The line end is tp plus
				// Vector.PolarTo with radius r and that angle.
				Vector v = tp + Vector.PolarTo(r, MathUtils.ToRadians(i * data.KusabiPitch + data.OmegaStart));
				EnLine line = new EnLine(tp, v, DrawTools2.GetPen("試行くさびピッチペン"));
				layer.Add(line);
			}
		}
	}
}
