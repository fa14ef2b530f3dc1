/*
 * Draws the dimension lines, action-point ticks and labels for fluid pressure and water pressure
 * on a retaining-wall figure, adding each element to the caller's layer.
 * AddFluidDimensionLineLayer works from input heights (Hd, Df, H2) and block geometry from
 * KagoDrawingTools, and marks D1 and D2 at the mid-height of the front and back fluid spans.
 * AddWaterPressureDimensionLineLayer3 places Pwh1, Pwv1, Pwv2 and Pwh2 from the lever arms in the
 * first result row, offset by the block's bottom-left corner. It also reads _pwh1Points and
 * _pwv1Points, so those must be filled before it runs. Both methods find the back water level by
 * the same rule and take fonts, brushes, pens and gaps from the same DrawTools2 entries, while
 * dfVisible, hdVisible and the Considers* options choose which parts appear.
 */
using System.Drawing;
using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.ComponentModel;
using Dorlevel.Drawing;
using Dorlevel.Drawing.Entities;
using Dorlevel.Drawing.Figures;
using Dorlevel.Drawing.Selectors;
using Dorlevel.Geometry;

namespace Dorlevel.Applications.FutonKago.Forms.Drawers
{
	public partial class FigureGenerator
	{
		/// <summary>
		/// Draws the overall height dimension, then the Df dimension, then the D1 tick with its y1
		/// dimension, and finally the optional D2 tick with y2 and H2. Positions come from input
		/// heights and the tools' block geometry, not from the WaterPressure arms that
		/// AddWaterPressureDimensionLineLayer3 uses.
		/// </summary>
		public void AddFluidDimensionLineLayer(IEnLayer layer)
		{
			FutonKagoApplicationData data = _applicationData.Value;
			FutonKagoApplicationResultData result = _resultData.Value;
			// The tools object supplies block geometry from the input and result data, namely the
			// bottom-left corner of the block and the right-side X of the wall.
			KagoDrawingTools tools = new KagoDrawingTools(_applicationData.Value, _resultData.Value);
			double marginX = 0.0;
			// The wall face starts at x = 0 unless the wall type is Free. For that type the left
			// edge is taken from the bottom-left corner of the block.
			if (data.RetainingWall == RetainingWallType.Free)
			{
				marginX = tools.GetBottomLeftOfBlock().X;
			}
			// dimensionX is the shared column for the left-side vertical dimensions,
			// WaterLeftWidth to the left of the wall face after dividing by ScreenScale and
			// PaperScreen. Each left dimension puts its text at its own offset from this column:
			// 90 for the total, 60 for y1 and 30 for Df.
			double dimensionX = marginX - (double)WaterLeftWidth / ScreenScale / PaperScreen;
			// With Hd = 2.5 and Df = 0.5, groundWaterLevel is 3.0 and the dimension reads
			// "Hd+Df=3000", because values are shown multiplied by 1000.
			double groundWaterLevel = _applicationData.Value.Hd + _applicationData.Value.Df;
			if (dfVisible || hdVisible)
			{
				// The label prefix is "Hd+Df" only when Df is positive, and plain "Hd" otherwise.
				// The value is still (Df + Hd) × 1000, and the line runs from y = 0 up to
				// groundWaterLevel.
				EnVerticalDimensionLine enVerticalDimensionLine = new EnVerticalDimensionLine(new Vector(dimensionX, 0.0), new Vector(dimensionX, groundWaterLevel), dimensionX - 90.0 / ScreenScale / PaperScreen, $"{((0.0 < data.Df) ? "Hd+Df" : "Hd")}={(data.Df + data.Hd) * 1000.0}", DrawTools2.GetFont("寸法線フォント"), DrawTools2.GetBrush("寸法線ブラシ"), DrawTools2.GetPen("寸法線矢印ペン"), DrawTools2.GetPen("寸法線ペン"));
				// The assist-line gap and extension are divided only by ScreenScale, while the
				// text offsets in this method are also divided by PaperScreen.
				enVerticalDimensionLine.DistanceOfAssistLine = DrawTools2.Get<double>("寸法線-補助線離れ") / ScreenScale;
				enVerticalDimensionLine.ExtensionLength = DrawTools2.Get<double>("寸法線-補助線延長") / ScreenScale;
				layer.Add(enVerticalDimensionLine);
			}
			// When Df is at or below 1E-05, frontWaterSurface stays 0 and the front fluid span starts at the
			// base.
			double frontWaterSurface = 0.0;
			if (_applicationData.Value.Df > 1E-05 && _applicationData.Value.Df > 1E-05)
			{
				frontWaterSurface = _applicationData.Value.Df;
			}
			// backWaterSurface is the top of the back water. It is the full height when there is no water
			// shield, and H2 when there is a shield with back water. In every other case,
			// including when front water is off, it is 0.
			double backWaterSurface = 0.0;
			if (_applicationData.Value.ConsidersFrontWater)
			{
				if (!_applicationData.Value.ConsidersWaterShield)
				{
					backWaterSurface = _applicationData.Value.Df + _applicationData.Value.Hd;
				}
				else if (_applicationData.Value.ConsidersBackWater)
				{
					backWaterSurface = _applicationData.Value.H2;
				}
			}
			// The Df dimension needs both Df above the 1E-05 tolerance and ConsidersFrontWater. A
			// positive Df on its own still changes the overall label to "Hd+Df" but adds no Df
			// dimension.
			if (_applicationData.Value.Df > 1E-05 && _applicationData.Value.ConsidersFrontWater)
			{
				EnVerticalDimensionLine enVerticalDimensionLine2 = new EnVerticalDimensionLine(new Vector(dimensionX, 0.0), new Vector(dimensionX, frontWaterSurface), dimensionX - 30.0 / ScreenScale / PaperScreen, $"Df={_applicationData.Value.Df * 1000.0}", DrawTools2.GetFont("寸法線フォント"), DrawTools2.GetBrush("寸法線ブラシ"), DrawTools2.GetPen("寸法線矢印ペン"), DrawTools2.GetPen("寸法線ペン"));
				enVerticalDimensionLine2.DistanceOfAssistLine = DrawTools2.Get<double>("寸法線-補助線離れ") / ScreenScale;
				enVerticalDimensionLine2.ExtensionLength = DrawTools2.Get<double>("寸法線-補助線延長") / ScreenScale;
				layer.Add(enVerticalDimensionLine2);
			}
			if (data.ConsidersFruid)
			{
				// The front fluid pressure acts between frontWaterSurface and groundWaterLevel. Its marker is placed at the
				// mid-height of that span and offset left of the wall by
				// FrontFruidLineMarginWidth.
				Vector vector = new Vector(marginX - (double)FrontFruidLineMarginWidth / ScreenScale / PaperScreen, frontWaterSurface);
				Vector vector2 = new Vector(marginX - (double)FrontFruidLineMarginWidth / ScreenScale / PaperScreen, groundWaterLevel);
				Vector coordinate = vector - new Vector(20.0 / ScreenScale / PaperScreen, 0.0);
				Vector coordinate2 = vector2 - new Vector(20.0 / ScreenScale / PaperScreen, 0.0);
				// With frontWaterSurface = 0.5 and groundWaterLevel = 3.0, the midpoint is y = 1.75, so y1 is labelled
				// "y1=1750".
				Vector vector3 = Vector.Middle(coordinate, coordinate2);
				// The tick runs a further 20 units left from the span midpoint. D1 is drawn at the
				// tick's far end, right-aligned (Far) and vertically centred, so the text ends
				// where the tick ends.
				Vector vector4 = vector3 - new Vector(20.0 / ScreenScale / PaperScreen, 0.0);
				EnLine enLine = new EnLine(vector3, vector4, DrawTools2.GetPen("作用位置線ペン"));
				layer.Add(enLine);
				EnFixedFontSizeText enFixedFontSizeText = new EnFixedFontSizeText("D1", vector4, DrawTools2.GetFont("pvフォント"), DrawTools2.GetBrush("pvブラシ"));
				enFixedFontSizeText.Alignment = StringAlignment.Far;
				enFixedFontSizeText.LineAlignment = StringAlignment.Center;
				layer.Add(enFixedFontSizeText);
				// vector4.Y equals the midpoint height because every offset applied to it so far
				// is horizontal. The y1 dimension therefore measures from the base at y = 0 to the
				// D1 tick.
				Vector v2 = new Vector(dimensionX, vector4.Y);
				Vector v3 = new Vector(dimensionX, 0.0);
				EnVerticalDimensionLine enVerticalDimensionLine3 = new EnVerticalDimensionLine(v3, v2, v3.X - 60.0 / ScreenScale / PaperScreen, $"y1={vector4.Y * 1000.0}", DrawTools2.GetFont("寸法線フォント"), DrawTools2.GetBrush("寸法線ブラシ"), DrawTools2.GetPen("寸法線矢印ペン"), DrawTools2.GetPen("寸法線ペン"));
				enVerticalDimensionLine3.DistanceOfAssistLine = DrawTools2.Get<double>("寸法線-補助線離れ") / ScreenScale;
				enVerticalDimensionLine3.ExtensionLength = DrawTools2.Get<double>("寸法線-補助線延長") / ScreenScale;
				layer.Add(enVerticalDimensionLine3);
				// The back fluid marker D2 is drawn only when earth pressure is off. With a water
				// shield it is also required that Df is below H2. Otherwise the back span from
				// frontWaterSurface to backWaterSurface would be empty or inverted.
				if ((!data.ConsidersEarthPressure && !data.ConsidersWaterShield) || (!data.ConsidersEarthPressure && data.ConsidersWaterShield && data.Df < data.H2))
				{
					// The back span runs from frontWaterSurface up to backWaterSurface. When backWaterSurface is 0, the midpoint falls
					// below frontWaterSurface, as the shown code has no guard for it.
					Vector vector5 = new Vector(tools.GetRightSideX() + (double)BackFruidLineMarginWidth / ScreenScale / PaperScreen, frontWaterSurface);
					Vector vector6 = new Vector(tools.GetRightSideX() + (double)BackFruidLineMarginWidth / ScreenScale / PaperScreen, backWaterSurface);
					Vector coordinate3 = vector5 + new Vector(20.0 / ScreenScale / PaperScreen, 0.0);
					Vector coordinate4 = vector6 + new Vector(20.0 / ScreenScale / PaperScreen, 0.0);
					Vector vector7 = Vector.Middle(coordinate3, coordinate4);
					Vector coordinate5 = vector7 + new Vector(20.0 / ScreenScale / PaperScreen, 0.0);
					EnLine enLine2 = new EnLine(vector7, coordinate5, DrawTools2.GetPen("作用位置線ペン"));
					layer.Add(enLine2);
					EnFixedFontSizeText enFixedFontSizeText2 = new EnFixedFontSizeText("D2", coordinate5 + new Vector(2.0 / ScreenScale / PaperScreen, 0.0), DrawTools2.GetFont("pvフォント"), DrawTools2.GetBrush("pvブラシ"));
					enFixedFontSizeText2.Alignment = StringAlignment.Near;
					enFixedFontSizeText2.LineAlignment = StringAlignment.Center;
					layer.Add(enFixedFontSizeText2);
					// c3 lies 24 units right of the tick end at the same height, so y2 measures
					// from the base under c3 up to the back span midpoint, with its text 30 units
					// further right.
					Vector c3 = coordinate5 + new Vector(24.0 / ScreenScale / PaperScreen, 0.0);
					Vector v4 = new Vector(c3.X, 0.0);
					EnVerticalDimensionLine enVerticalDimensionLine4 = new EnVerticalDimensionLine(v4, c3, v4.X + 30.0 / ScreenScale / PaperScreen, $"y2={coordinate5.Y * 1000.0}", DrawTools2.GetFont("寸法線フォント"), DrawTools2.GetBrush("寸法線ブラシ"), DrawTools2.GetPen("寸法線矢印ペン"), DrawTools2.GetPen("寸法線ペン"));
					enVerticalDimensionLine4.DistanceOfAssistLine = DrawTools2.Get<double>("寸法線-補助線離れ") / ScreenScale;
					enVerticalDimensionLine4.ExtensionLength = DrawTools2.Get<double>("寸法線-補助線延長") / ScreenScale;
					layer.Add(enVerticalDimensionLine4);
					// H2 is dimensioned only when a shield is used and backWaterSurface is positive. Both
					// branches below give the same point, the top of the back water at the y2
					// column.
					if (_applicationData.Value.ConsidersWaterShield && backWaterSurface > 0.0)
					{
						Vector c;
						if (data.ConsidersEarthPressure)
						{
							c = new Vector(c3.X, backWaterSurface);
						}
						else
						{
							c = new Vector(c3.X, backWaterSurface);
						}
						// H2 shares the base point v4 with y2. Its text sits at coordinate5.X +
						// 84, while y2's text is at coordinate5.X + 24 + 30 = +54, which puts H2
						// in a column 30 units beyond y2.
						EnVerticalDimensionLine enVerticalDimensionLine5 = new EnVerticalDimensionLine(v4, c, coordinate5.X + 84.0 / ScreenScale / PaperScreen, $"H2={backWaterSurface * 1000.0}", DrawTools2.GetFont("寸法線フォント"), DrawTools2.GetBrush("寸法線ブラシ"), DrawTools2.GetPen("寸法線矢印ペン"), DrawTools2.GetPen("寸法線ペン"));
						enVerticalDimensionLine5.DistanceOfAssistLine = DrawTools2.Get<double>("寸法線-補助線離れ") / ScreenScale;
						enVerticalDimensionLine5.ExtensionLength = DrawTools2.Get<double>("寸法線-補助線延長") / ScreenScale;
						layer.Add(enVerticalDimensionLine5);
					}
				}
			}
		}

		/// <summary>
		/// Places the action points of the horizontal (Pwh1, Pwh2) and vertical (Pwv1, Pwv2)
		/// water-pressure resultants, using arms from resultData.EachRow[0].WaterPressure and the
		/// stored polygon points, and moves them by the block corner. EachRow needs at least one
		/// row, and _pwh1Points and _pwv1Points need at least two entries. Arms are read with
		/// .Value, so a null arm in a section that is drawn throws InvalidOperationException.
		/// </summary>
		public void AddWaterPressureDimensionLineLayer3(IEnLayer layer)
		{
			FutonKagoApplicationData applicationData = _applicationData.Value;
			FutonKagoApplicationResultData resultData = _resultData.Value;
			KagoDrawingTools kagoDrawingTools = new KagoDrawingTools(applicationData, resultData);
			// backWaterSurface holds the back water top level, worked out in the same way as backWaterSurface in
			// AddFluidDimensionLineLayer.
			double backWaterSurface = 0.0;
			if (_applicationData.Value.ConsidersFrontWater)
			{
				if (!_applicationData.Value.ConsidersWaterShield)
				{
					backWaterSurface = _applicationData.Value.Df + _applicationData.Value.Hd;
				}
				else if (_applicationData.Value.ConsidersBackWater)
				{
					backWaterSurface = _applicationData.Value.H2;
				}
			}
			// blockOffset moves block-local coordinates into figure coordinates. It is added to
			// the anchors built from arms and point arrays.
			Vector blockOffset = kagoDrawingTools.GetBottomLeftOfBlock();
			// hasFrontWater means front water applies with a non-zero Hd. hasShieldedBackWater means a water shield with a
			// positive back water level.
			bool hasFrontWater = _applicationData.Value.Hd > 1E-05 && _applicationData.Value.ConsidersFrontWater;
			bool hasShieldedBackWater = _applicationData.Value.ConsidersWaterShield && backWaterSurface > 0.0;
			// Pwh1 is also drawn when only dfVisible is set, even with front water off. In that
			// case FrontYArm must still hold a value.
			if (hasFrontWater || dfVisible)
			{
				double? frontYArm = resultData.EachRow[0].WaterPressure.FrontYArm;
				// The label anchor is 25 units left of _pwh1Points[1].X at the FrontYArm height
				// and is right-aligned. The tick that follows spans from the polygon point to this
				// same anchor.
				EnFixedFontSizeText enFixedFontSizeText = new EnFixedFontSizeText("Pwh1", new Vector(_pwh1Points[1].X - 25.0 / ScreenScale / PaperScreen, frontYArm.Value) + blockOffset, DrawTools2.GetFont("pvフォント"), DrawTools2.GetBrush("pvブラシ"));
				enFixedFontSizeText.Alignment = StringAlignment.Far;
				enFixedFontSizeText.LineAlignment = StringAlignment.Center;
				layer.Add(enFixedFontSizeText);
				Vector vector = new Vector(_pwh1Points[1].X, frontYArm.Value) + blockOffset;
				Vector vector2 = new Vector(_pwh1Points[1].X - 25.0 / ScreenScale / PaperScreen, frontYArm.Value) + blockOffset;
				EnLine enLine = new EnLine(vector, vector2, DrawTools2.GetPen("作用位置線ペン"));
				layer.Add(enLine);
				// The y1 base sits at (18 − WaterLeftWidth) / ScreenScale from the block corner,
				// so WaterLeftWidth = 100 gives −82 / ScreenScale. The top end lies 40 units left
				// of the label's Location at the arm height.
				Vector vector3 = new Vector((double)(-WaterLeftWidth + 18) / ScreenScale, 0.0) + blockOffset;
				double x2 = enFixedFontSizeText.Location.X - 40.0 / ScreenScale;
				double? num3 = frontYArm * 1000.0;
				Vector vector4 = new Vector(x2, frontYArm.Value);
				double sideMargin = (double)(-WaterLeftWidth + 18) / ScreenScale + blockOffset.X;
				string drawingText = $"y1={num3}";
				EnVerticalDimensionLine enVerticalDimensionLine = new EnVerticalDimensionLine(vector3, vector4, sideMargin, drawingText, DrawTools2.GetFont("寸法線フォント"), DrawTools2.GetBrush("寸法線ブラシ"), DrawTools2.GetPen("寸法線矢印ペン"), DrawTools2.GetPen("寸法線ペン"));
				enVerticalDimensionLine.DistanceOfAssistLine = DrawTools2.Get<double>("寸法線-補助線離れ") / ScreenScale;
				enVerticalDimensionLine.ExtensionLength = DrawTools2.Get<double>("寸法線-補助線延長") / ScreenScale;
				layer.Add(enVerticalDimensionLine);
			}
			// The vertical components appear only when ConsidersWaterPressureVerticalForce is set.
			// The x position of both Pwv action points is _pwv1Points[1].X plus the front or back
			// X arm, and both horizontal dimensions start from _pwv1Points[0].X at y = 0.
			if (applicationData.ConsidersWaterPressureVerticalForce)
			{
				if (hasFrontWater || dfVisible)
				{
					double? frontYArm;
					double? frontXArm2;
					// The Pwv1 action point is (_pwv1Points[1].X + FrontXArm, FrontYArm). It is
					// recomputed from the same expressions for the label, for both ends of the
					// tick and for the dimension end. The label anchor is at that y plus 25 units,
					// centred horizontally with Near line alignment.
					double x3 = _pwv1Points[1].X;
					frontXArm2 = resultData.EachRow[0].WaterPressure.FrontXArm;
					double num4 = x3 + frontXArm2.Value;
					frontYArm = resultData.EachRow[0].WaterPressure.FrontYArm;
					EnFixedFontSizeText enFixedFontSizeText2 = new EnFixedFontSizeText("Pwv1", new Vector(num4, frontYArm.Value + 25.0 / ScreenScale / PaperScreen) + blockOffset, DrawTools2.GetFont("pvフォント"), DrawTools2.GetBrush("pvブラシ"));
					enFixedFontSizeText2.Alignment = StringAlignment.Center;
					enFixedFontSizeText2.LineAlignment = StringAlignment.Near;
					layer.Add(enFixedFontSizeText2);
					double x4 = _pwv1Points[1].X;
					frontXArm2 = resultData.EachRow[0].WaterPressure.FrontXArm;
					double x5 = x4 + frontXArm2.Value;
					frontYArm = resultData.EachRow[0].WaterPressure.FrontYArm;
					Vector vector5 = new Vector(x5, frontYArm.Value) + blockOffset;
					double x6 = _pwv1Points[1].X;
					frontXArm2 = resultData.EachRow[0].WaterPressure.FrontXArm;
					double x7 = x6 + frontXArm2.Value;
					frontYArm = resultData.EachRow[0].WaterPressure.FrontYArm;
					Vector vector6 = new Vector(x7, frontYArm.Value + 25.0 / ScreenScale / PaperScreen) + blockOffset;
					EnLine enLine2 = new EnLine(vector5, vector6, DrawTools2.GetPen("作用位置線ペン"));
					layer.Add(enLine2);
					Vector vector7 = new Vector(_pwv1Points[0].X, 0.0) + blockOffset;
					double x8 = _pwv1Points[1].X;
					frontXArm2 = resultData.EachRow[0].WaterPressure.FrontXArm;
					double x9 = x8 + frontXArm2.Value;
					frontYArm = resultData.EachRow[0].WaterPressure.FrontYArm;
					Vector vector8 = new Vector(x9, frontYArm.Value) + blockOffset;
					// The x1 label shows FrontXArm × 1000, so an arm of 0.35 reads "x1=350". Its
					// text is set 2.0 screen units off the line with Far line alignment.
					double sideMargin = -40.0 / ScreenScale;
					string drawingText = $"x1={resultData.EachRow[0].WaterPressure.FrontXArm * 1000.0}";
					EnHorizontalDimensionLine enHorizontalDimensionLine = new EnHorizontalDimensionLine(vector7, vector8, sideMargin, drawingText, DrawTools2.GetFont("寸法線フォント"), DrawTools2.GetBrush("寸法線ブラシ"), DrawTools2.GetPen("寸法線矢印ペン"), DrawTools2.GetPen("寸法線ペン"));
					enHorizontalDimensionLine.DistanceOfAssistLine = DrawTools2.Get<double>("寸法線-補助線離れ") / ScreenScale;
					enHorizontalDimensionLine.ExtensionLength = DrawTools2.Get<double>("寸法線-補助線延長") / ScreenScale;
					enHorizontalDimensionLine.DistanceOfTextOnScreen = 2.0;
					enHorizontalDimensionLine.TextLineAlignment = StringAlignment.Far;
					layer.Add(enHorizontalDimensionLine);
				}
				// This is the same test that guards Pwh2 below. Back water is drawn when a shield
				// holds a positive back level, or when there is no shield and front water or
				// dfVisible applies.
				if (hasShieldedBackWater || (!applicationData.ConsidersWaterShield && (dfVisible || hasFrontWater)))
				{
					double? backArm;
					double x10 = _pwv1Points[1].X;
					backArm = resultData.EachRow[0].WaterPressure.BackXArm;
					double num5 = x10 + backArm.Value;
					backArm = resultData.EachRow[0].WaterPressure.BackYArm;
					// For Gravity the label and tick flip to above the action point, with the sign
					// set to -1. For other wall types they sit below it.
					EnFixedFontSizeText enFixedFontSizeText3 = new EnFixedFontSizeText("Pwv2", new Vector(num5, backArm.Value - 25.0 / ScreenScale / PaperScreen * ((applicationData.RetainingWall == RetainingWallType.Gravity) ? (-1) : 1)) + blockOffset, DrawTools2.GetFont("pvフォント"), DrawTools2.GetBrush("pvブラシ"));
					enFixedFontSizeText3.Alignment = StringAlignment.Center;
					enFixedFontSizeText3.LineAlignment = ((applicationData.RetainingWall == RetainingWallType.Gravity) ? StringAlignment.Near : StringAlignment.Far);
					layer.Add(enFixedFontSizeText3);
					double x11 = _pwv1Points[1].X;
					backArm = resultData.EachRow[0].WaterPressure.BackXArm;
					double x12 = x11 + backArm.Value;
					backArm = resultData.EachRow[0].WaterPressure.BackYArm;
					Vector vector9 = new Vector(x12, backArm.Value) + blockOffset;
					double x13 = _pwv1Points[1].X;
					backArm = resultData.EachRow[0].WaterPressure.BackXArm;
					double x14 = x13 + backArm.Value;
					backArm = resultData.EachRow[0].WaterPressure.BackYArm;
					// The tick's second end uses the same sign flip as the label, so for Gravity
					// it ends 25 units higher in y, and for other wall types 25 units lower.
					Vector vector10 = new Vector(x14, backArm.Value - 25.0 / ScreenScale / PaperScreen * ((applicationData.RetainingWall == RetainingWallType.Gravity) ? (-1) : 1)) + blockOffset;
					EnLine enLine3 = new EnLine(vector9, vector10, DrawTools2.GetPen("作用位置線ペン"));
					layer.Add(enLine3);
					Vector vector11 = new Vector(_pwv1Points[0].X, 0.0) + blockOffset;
					double x15 = _pwv1Points[1].X;
					backArm = resultData.EachRow[0].WaterPressure.BackXArm;
					double x16 = x15 + backArm.Value;
					backArm = resultData.EachRow[0].WaterPressure.BackYArm;
					// For walls other than Gravity, the dimension end is lowered by 35 units so it
					// does not cross the Pwv2 label placed below the point.
					Vector vector12 = new Vector(x16, backArm.Value) - new Vector(0.0, ((applicationData.RetainingWall == RetainingWallType.Gravity) ? 0.0 : (35.0 / ScreenScale / PaperScreen))) + blockOffset;
					// x2 text is offset by −70, divided by both ScreenScale and PaperScreen. x1
					// uses −40 divided by ScreenScale only, which places the two horizontal
					// dimensions at different distances.
					double sideMargin = -70.0 / ScreenScale / PaperScreen;
					string drawingText = $"x2={resultData.EachRow[0].WaterPressure.BackXArm * 1000.0}";
					EnHorizontalDimensionLine enHorizontalDimensionLine2 = new EnHorizontalDimensionLine(vector11, vector12, sideMargin, drawingText, DrawTools2.GetFont("寸法線フォント"), DrawTools2.GetBrush("寸法線ブラシ"), DrawTools2.GetPen("寸法線矢印ペン"), DrawTools2.GetPen("寸法線ペン"));
					enHorizontalDimensionLine2.DistanceOfAssistLine = DrawTools2.Get<double>("寸法線-補助線離れ") / ScreenScale;
					enHorizontalDimensionLine2.ExtensionLength = DrawTools2.Get<double>("寸法線-補助線延長") / ScreenScale;
					layer.Add(enHorizontalDimensionLine2);
				}
			}
			if (hasShieldedBackWater || (!applicationData.ConsidersWaterShield && (dfVisible || hasFrontWater)))
			{
				// The Pwh2 anchor uses the X of the first vertex of BackHorizontalPolygon, so that
				// polygon must be non-empty. The label sits 27 units right of it and the tick runs
				// 25 units right, both at the BackYArm height.
				double? backYArm = resultData.EachRow[0].WaterPressure.BackYArm;
				EnFixedFontSizeText enFixedFontSizeText4 = new EnFixedFontSizeText("Pwh2", new Vector(resultData.EachRow[0].WaterPressure.BackHorizontalPolygon[0].X + 27.0 / ScreenScale / PaperScreen, backYArm.Value) + blockOffset, DrawTools2.GetFont("pvフォント"), DrawTools2.GetBrush("pvブラシ"));
				enFixedFontSizeText4.Alignment = StringAlignment.Near;
				enFixedFontSizeText4.LineAlignment = StringAlignment.Center;
				layer.Add(enFixedFontSizeText4);
				Vector vector13 = new Vector(resultData.EachRow[0].WaterPressure.BackHorizontalPolygon[0].X, backYArm.Value) + blockOffset;
				Vector vector14 = new Vector(resultData.EachRow[0].WaterPressure.BackHorizontalPolygon[0].X + 25.0 / ScreenScale / PaperScreen, backYArm.Value) + blockOffset;
				EnLine enLine4 = new EnLine(vector13, vector14, DrawTools2.GetPen("作用位置線ペン"));
				layer.Add(enLine4);
				// The y2 dimension is built from the label's Location. Its base and text column
				// are at Location.X + 70 / ScreenScale, its top end is at Location.X + 40 /
				// ScreenScale at the back arm height, and the text shows BackYArm × 1000.
				Vector vector15 = new Vector(enFixedFontSizeText4.Location.X + 70.0 / ScreenScale, 0.0);
				double x18 = enFixedFontSizeText4.Location.X + 40.0 / ScreenScale;
				double? num7 = backYArm * 1000.0;
				Vector vector16 = new Vector(x18, backYArm.Value);
				double sideMargin = enFixedFontSizeText4.Location.X + 70.0 / ScreenScale;
				string drawingText = $"y2={num7}";
				EnVerticalDimensionLine enVerticalDimensionLine2 = new EnVerticalDimensionLine(vector15, vector16, sideMargin, drawingText, DrawTools2.GetFont("寸法線フォント"), DrawTools2.GetBrush("寸法線ブラシ"), DrawTools2.GetPen("寸法線矢印ペン"), DrawTools2.GetPen("寸法線ペン"));
				enVerticalDimensionLine2.DistanceOfAssistLine = DrawTools2.Get<double>("寸法線-補助線離れ") / ScreenScale;
				enVerticalDimensionLine2.ExtensionLength = DrawTools2.Get<double>("寸法線-補助線延長") / ScreenScale;
				layer.Add(enVerticalDimensionLine2);
			}
		}
	}
}
