/*
 * Draws the water-pressure annotations of a retaining-wall figure onto a layer: dimension lines,
 * labels and short action-position ticks for the resultants Pwh1, Pwv1, Pwv2 and Pwh2, plus height
 * dimensions for Hd+Df and H2. Every point is built in block-relative coordinates from the first
 * row of the result data and the class's _pwh1Points and _pwv1Points, then shifted by the block's
 * bottom-left corner. Fixed screen offsets are turned into drawing units by dividing them by
 * ScreenScale and PaperScreen. Which groups appear depends on the front water, back water, water
 * shield, vertical force and earth pressure flags together with dfVisible.
 */
using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Drawing;
using Dorlevel.Drawing.Entities;
using Dorlevel.Geometry;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Dorlevel.Applications.FutonKago.Forms.Drawers
{
  public partial class FigureGenerator
  {
    /// <summary>
    /// Only EachRow[0] of the result data is read, so every annotation describes the first row. The
    /// arm values read with .Value must be set whenever the branch that uses them runs, and
    /// _pwh1Points and _pwv1Points are read at indices 0 and 1.
    /// </summary>
    public void AddWaterPressureDimensionLineLayer2(IEnLayer layer)
    {
      var applicationData = _applicationData.Value;
      var resultData = _resultData.Value;
      var drawTools = new KagoDrawingTools(applicationData, resultData);
      // h2 is Df + Hd when front water is considered without a shield, H2 when front water, shield
      // and back water are all considered, and 0 otherwise. For example, Df 0.5 and Hd 1.5 with no
      // shield gives 2.0.
      double h2 = 0.0;
      if (_applicationData.Value.ConsidersFrontWater)
      {
        if (!_applicationData.Value.ConsidersWaterShield)
        {
          h2 = _applicationData.Value.Df + _applicationData.Value.Hd;
        }
        else if (_applicationData.Value.ConsidersBackWater)
        {
          h2 = _applicationData.Value.H2;
        }
      }

      Vector originBaseOnBlock = drawTools.GetBottomLeftOfBlock();
      // The 0.00001 threshold treats a near-zero Hd as absent. dfVisible can still turn on the
      // Hd/Df group on its own.
      var showHdAndDfDimensionLine = (_applicationData.Value.Hd > 0.00001 && _applicationData.Value.ConsidersFrontWater);
      // h2 becomes nonzero only through the branches above, so this is true only when front water,
      // water shield and back water are all considered and H2 is positive.
      var showH2DiemsionLine = (_applicationData.Value.ConsidersWaterShield && h2 > 0);
      // This is the base x for the left-hand text columns. The y1 label goes 20 further left (40
      // from _pwh1Points[0].X) and the Hd+Df label 50 further left (70), so the two labels sit 30
      // apart. With ScreenScale 2 and PaperScreen 10, a 20-unit offset becomes 1.0 drawing unit.
      double pwHeadDimLine1Horizone = _pwh1Points[0].X - 20 / ScreenScale / PaperScreen;
      double hdAndDfDimLineVertical = _applicationData.Value.Hd + _applicationData.Value.Df;
      // Vertex 2 of the first row's BackHorizontalPolygon sets the back-side text columns. The y2
      // text goes 40 beyond it and the H2 text 70 beyond it.
      double frontSoilPanelEndX = resultData.EachRow[0].WaterPressure.BackHorizontalPolygon[2].X;

      // The Pwh1 group does not depend on the vertical force flag.
      if (showHdAndDfDimensionLine || dfVisible)
      {
        // ① Pwh 寸法補助線 
        {
          // The dimension runs from height 0 at the left water edge to the FrontYArm height, so
          // its span matches the y1 label value. The end point's x, 69 left of _pwh1Points[1].X,
          // only places the extension line.
          Vector pwhDimensionLine_P1 = new Vector(-WaterLeftWidth / ScreenScale / PaperScreen, 0) + originBaseOnBlock;
          double pwh1Dimx = _pwh1Points[1].X - 69 / ScreenScale / PaperScreen;
          Vector pwhDimensionLine_P2 = new Vector(pwh1Dimx, resultData.EachRow[0].WaterPressure.FrontYArm.Value) + originBaseOnBlock;
          var textAlignmentX = pwHeadDimLine1Horizone - 20 / ScreenScale / PaperScreen + originBaseOnBlock.X;
          var text = "y1={0}".FormatEx(resultData.EachRow[0].WaterPressure.FrontYArm * 1000);
          var pwhDimensionLine = new EnVerticalDimensionLine(pwhDimensionLine_P1, pwhDimensionLine_P2, textAlignmentX, text, DrawTools2.GetFont("寸法線フォント"), DrawTools2.GetBrush("寸法線ブラシ"), DrawTools2.GetPen("寸法線矢印ペン"), DrawTools2.GetPen("寸法線ペン"));
          // The assist-line gap and extension come from drawing settings and are divided only by
          // ScreenScale, whereas the layout offsets are also divided by PaperScreen.
          pwhDimensionLine.DistanceOfAssistLine = DrawTools2.Get<double>("寸法線-補助線離れ") / ScreenScale;
          pwhDimensionLine.ExtensionLength = DrawTools2.Get<double>("寸法線-補助線延長") / ScreenScale;
          layer.Add(pwhDimensionLine);
        }

        // ② Pwh1 文字
        {
          var text = "Pwh1";
          // Far alignment right-aligns the label at this x, which is where the 25-unit action tick
          // below ends, so the text and the tick meet end to end.
          double x = _pwh1Points[1].X - 25 / ScreenScale / PaperScreen;
          EnFixedFontSizeText pwh1 = new EnFixedFontSizeText(text, new Vector(x, resultData.EachRow[0].WaterPressure.FrontYArm.Value) + originBaseOnBlock, DrawTools2.GetFont("pvフォント"), DrawTools2.GetBrush("pvブラシ"));
          pwh1.Alignment = StringAlignment.Far;
          pwh1.LineAlignment = StringAlignment.Center;
          layer.Add(pwh1);
        }

        // ③ Pwh1 作用位置線
        {
          Vector pwh1Position = new Vector(_pwh1Points[1].X, resultData.EachRow[0].WaterPressure.FrontYArm.Value) + originBaseOnBlock;
          Vector pwh1StartPosition = new Vector(_pwh1Points[1].X - 25 / ScreenScale / PaperScreen, resultData.EachRow[0].WaterPressure.FrontYArm.Value) + originBaseOnBlock;
          EnLine pwh1Line = new EnLine(pwh1Position, pwh1StartPosition, DrawTools2.GetPen("作用位置線ペン"));
          layer.Add(pwh1Line);
        }
      }

      // The vertical resultants Pwv1 and Pwv2 are drawn only when vertical water pressure is
      // considered. Otherwise their show conditions repeat those of Pwh1 and Pwh2.
      if (applicationData.ConsidersWaterPressureVerticalForce)
      {
        if (showHdAndDfDimensionLine || dfVisible)
        {
          // ① Pwv1 寸法補助線
          {
            var begin = new Vector(_pwv1Points[0].X, 0) + originBaseOnBlock;
            // The end x is _pwv1Points[1].X plus FrontXArm, the point where Pwv1 acts. The end
            // height only positions the extension line.
            var end = new Vector(_pwv1Points[1].X + resultData.EachRow[0].WaterPressure.FrontXArm.Value,
            resultData.EachRow[0].WaterPressure.FrontYArm.Value) + originBaseOnBlock;
            // x1 is offset by -30 and x2 by -60, so the two horizontal dimensions stack rather
            // than overlap.
            double d = -30 / ScreenScale / PaperScreen;
            EnHorizontalDimensionLine pwv1Line = new EnHorizontalDimensionLine(begin, end, d, "x1={0}".FormatEx(resultData.EachRow[0].WaterPressure.FrontXArm * 1000), DrawTools2.GetFont("寸法線フォント"), DrawTools2.GetBrush("寸法線ブラシ"), DrawTools2.GetPen("寸法線矢印ペン"), DrawTools2.GetPen("寸法線ペン"));
            pwv1Line.DistanceOfAssistLine = DrawTools2.Get<double>("寸法線-補助線離れ") / ScreenScale;
            pwv1Line.ExtensionLength = DrawTools2.Get<double>("寸法線-補助線延長") / ScreenScale;
            // The text gap and Far line alignment are set only for x1. x2 keeps the dimension
            // line's defaults.
            pwv1Line.DistanceOfTextOnScreen = 2;
            pwv1Line.TextLineAlignment = StringAlignment.Far;
            layer.Add(pwv1Line);
          }

          // ② Pwv1
          {
            var text = "Pwv1";
            double x = _pwv1Points[1].X + resultData.EachRow[0].WaterPressure.FrontXArm.Value;
            // The label sits 25 units from the arm point in +y with Near line alignment, which
            // puts it at the far end of the vertical tick drawn next.
            EnFixedFontSizeText pwv2 = new EnFixedFontSizeText(text, new Vector(x, resultData.EachRow[0].WaterPressure.FrontYArm.Value + 25 / ScreenScale / PaperScreen) + originBaseOnBlock, DrawTools2.GetFont("pvフォント"), DrawTools2.GetBrush("pvブラシ"));
            pwv2.Alignment = StringAlignment.Center;
            pwv2.LineAlignment = StringAlignment.Near;
            layer.Add(pwv2);
          }

          // ③ Pwv 作用位置線
          {
            Vector pwv1Position = new Vector(_pwv1Points[1].X + resultData.EachRow[0].WaterPressure.FrontXArm.Value, resultData.EachRow[0].WaterPressure.FrontYArm.Value) + originBaseOnBlock;
            Vector pwv1StartPosition = new Vector(_pwv1Points[1].X + resultData.EachRow[0].WaterPressure.FrontXArm.Value, resultData.EachRow[0].WaterPressure.FrontYArm.Value + 25 / ScreenScale / PaperScreen) + originBaseOnBlock;
            EnLine pwv1Line = new EnLine(pwv1Position, pwv1StartPosition, DrawTools2.GetPen("作用位置線ペン"));
            layer.Add(pwv1Line);
          }
        }

        // This is the same condition as the Pwh2 group: either the H2 dimension is shown, or there
        // is no water shield and the Hd/Df group is visible.
        if (showH2DiemsionLine || !applicationData.ConsidersWaterShield && (dfVisible || showHdAndDfDimensionLine))
        {
          // ① 2つめのPwv寸法
          {
            var begin = new Vector(_pwv1Points[0].X, 0) + originBaseOnBlock;
            // For walls other than Gravity, the end point is lowered by 35 units. This keeps
            // the x2 arrow from meeting the Pwv2 marker, which hangs below the arm for those
            // walls.
            var end = new Vector(_pwv1Points[1].X + resultData.EachRow[0].WaterPressure.BackXArm.Value,
              resultData.EachRow[0].WaterPressure.BackYArm.Value) - new Vector(0, applicationData.RetainingWall == RetainingWallType.Gravity ? 0 : 35 / ScreenScale / PaperScreen) + originBaseOnBlock;
            double d = -60 / ScreenScale / PaperScreen;
            EnHorizontalDimensionLine pwv2Line = new EnHorizontalDimensionLine(begin, end, d, "x2={0}".FormatEx(resultData.EachRow[0].WaterPressure.BackXArm * 1000), DrawTools2.GetFont("寸法線フォント"), DrawTools2.GetBrush("寸法線ブラシ"), DrawTools2.GetPen("寸法線矢印ペン"), DrawTools2.GetPen("寸法線ペン"));
            pwv2Line.DistanceOfAssistLine = DrawTools2.Get<double>("寸法線-補助線離れ") / ScreenScale;
            pwv2Line.ExtensionLength = DrawTools2.Get<double>("寸法線-補助線延長") / ScreenScale;
            layer.Add(pwv2Line);
          }

          // ② 2つめのPwv
          {
            var text = "Pwv2";
            double x = _pwv1Points[1].X + resultData.EachRow[0].WaterPressure.BackXArm.Value;
            // The sign flip places the marker below the arm for most walls but above it for
            // Gravity walls. LineAlignment and the action line below are flipped to match.
            EnFixedFontSizeText pwv2 = new EnFixedFontSizeText(text, new Vector(x, resultData.EachRow[0].WaterPressure.BackYArm.Value - 25 / ScreenScale / PaperScreen * (applicationData.RetainingWall == RetainingWallType.Gravity ? -1 : 1)) + originBaseOnBlock, DrawTools2.GetFont("pvフォント"), DrawTools2.GetBrush("pvブラシ"));
            pwv2.Alignment = StringAlignment.Center;
            pwv2.LineAlignment = (applicationData.RetainingWall == RetainingWallType.Gravity) ? StringAlignment.Near : StringAlignment.Far;
            layer.Add(pwv2);
          }

          // ③ 2つめのPwvの作用位置線
          {
            Vector pwv2Position = new Vector(_pwv1Points[1].X + resultData.EachRow[0].WaterPressure.BackXArm.Value, resultData.EachRow[0].WaterPressure.BackYArm.Value) + originBaseOnBlock;
            Vector pwv2StartPosition = new Vector(_pwv1Points[1].X + resultData.EachRow[0].WaterPressure.BackXArm.Value, resultData.EachRow[0].WaterPressure.BackYArm.Value - 25 / ScreenScale / PaperScreen * (applicationData.RetainingWall == RetainingWallType.Gravity ? -1 : 1)) + originBaseOnBlock;
            EnLine pwv2Line = new EnLine(pwv2Position, pwv2StartPosition, DrawTools2.GetPen("作用位置線ペン"));
            layer.Add(pwv2Line);
          }
        }
      }

      if (showH2DiemsionLine ||
          (!applicationData.ConsidersWaterShield && (dfVisible || showHdAndDfDimensionLine)))
      {
        // ① 2つめの寸法補助線
        double shiftX;
        // With earth pressure, the y2 dimension starts 40 units past frontSoilPanelEndX. Otherwise
        // it starts GroundRightWidth beyond the block's right side.
        if (applicationData.ConsidersEarthPressure)
        {
          // 背面水圧の幅より少し離れた位置にレイアウトする。
          shiftX = frontSoilPanelEndX + 40.0 / ScreenScale / PaperScreen;
        }
        else
        {
          // ブロックの右端からGroundRightWidth分離れた位置にレイアウトする。
          shiftX = drawTools.GetRightSideX() + GroundRightWidth / ScreenScale / PaperScreen;
        }

        {
          var pwhDimensionLine2_P1 = new Vector(shiftX, 0) + originBaseOnBlock;
          // The end point is 69 units right of vertex 0 of BackHorizontalPolygon, mirroring the
          // 69-unit offset used for y1 on the left.
          double pwh2Dimx = resultData.EachRow[0].WaterPressure.BackHorizontalPolygon[0].X + 69 / ScreenScale / PaperScreen;
          var pwhDimensionLine2_P2 = new Vector(pwh2Dimx, resultData.EachRow[0].WaterPressure.BackYArm.Value) + originBaseOnBlock;
          // The text x is frontSoilPanelEndX + 40 in both branches, even when shiftX came from
          // GetRightSideX.
          var textAlignmentX = frontSoilPanelEndX + 40 / ScreenScale / PaperScreen + originBaseOnBlock.X;
          var text = "y2={0}".FormatEx(resultData.EachRow[0].WaterPressure.BackYArm * 1000);
          var pwhDimensionLine2 = new EnVerticalDimensionLine(pwhDimensionLine2_P1, pwhDimensionLine2_P2, textAlignmentX, text, DrawTools2.GetFont("寸法線フォント"), DrawTools2.GetBrush("寸法線ブラシ"), DrawTools2.GetPen("寸法線矢印ペン"), DrawTools2.GetPen("寸法線ペン"));
          pwhDimensionLine2.DistanceOfAssistLine = DrawTools2.Get<double>("寸法線-補助線離れ") / ScreenScale;
          pwhDimensionLine2.ExtensionLength = DrawTools2.Get<double>("寸法線-補助線延長") / ScreenScale;
          layer.Add(pwhDimensionLine2);
        }
        // ② 2つめのPwh文字
        {
          var text = "Pwh2";
          // Near alignment left-aligns Pwh2 at 27 units past vertex 0. That is 2 units beyond the
          // end of the 25-unit tick, mirroring the right-aligned Pwh1 label.
          double x = resultData.EachRow[0].WaterPressure.BackHorizontalPolygon[0].X + 27 / ScreenScale / PaperScreen;
          EnFixedFontSizeText pwh2 = new EnFixedFontSizeText(text, new Vector(x, resultData.EachRow[0].WaterPressure.BackYArm.Value) + originBaseOnBlock, DrawTools2.GetFont("pvフォント"), DrawTools2.GetBrush("pvブラシ"));
          pwh2.Alignment = StringAlignment.Near;
          pwh2.LineAlignment = StringAlignment.Center;
          layer.Add(pwh2);
        }

        // ③ 2つめのPwh作用位置線
        {
          Vector pwh2Position = new Vector(resultData.EachRow[0].WaterPressure.BackHorizontalPolygon[0].X, resultData.EachRow[0].WaterPressure.BackYArm.Value) + originBaseOnBlock;
          Vector pwh2StartPosition = new Vector(resultData.EachRow[0].WaterPressure.BackHorizontalPolygon[0].X + 25 / ScreenScale / PaperScreen, resultData.EachRow[0].WaterPressure.BackYArm.Value) + originBaseOnBlock;
          EnLine pwh2Line = new EnLine(pwh2Position, pwh2StartPosition, DrawTools2.GetPen("作用位置線ペン"));
          layer.Add(pwh2Line);
        }
      }

      if (dfVisible || showHdAndDfDimensionLine)
      {
        // A Df at or below 0.00001 counts as zero, so only Hd is named, but the value still adds
        // Df. For example, Hd 1.2 and Df 0 gives the label Hd with 1200.
        string hdAndDfLabel = _applicationData.Value.Df > 0.00001 ? "Hd+Df" : "Hd";

        // Hd+Df寸法線
        var hdAndDfDimensionLine = new EnVerticalDimensionLine(new Vector(-WaterLeftWidth / ScreenScale / PaperScreen, 0) + originBaseOnBlock,
          new Vector(-WaterLeftWidth / ScreenScale / PaperScreen, hdAndDfDimLineVertical) + originBaseOnBlock,
          pwHeadDimLine1Horizone - 50 / ScreenScale / PaperScreen + originBaseOnBlock.X,
          "{0}={1}".FormatEx(hdAndDfLabel, (applicationData.Df + applicationData.Hd) * 1000),
          DrawTools2.GetFont("寸法線フォント"),
          DrawTools2.GetBrush("寸法線ブラシ"),
          DrawTools2.GetPen("寸法線矢印ペン"),
          DrawTools2.GetPen("寸法線ペン"));
        hdAndDfDimensionLine.DistanceOfAssistLine = DrawTools2.Get<double>("寸法線-補助線離れ") / ScreenScale;
        hdAndDfDimensionLine.ExtensionLength = DrawTools2.Get<double>("寸法線-補助線延長") / ScreenScale;
        layer.Add(hdAndDfDimensionLine);
      }

      if (showH2DiemsionLine)
      {
        double shiftX;
        // With earth pressure, H2 uses 70 rather than 40, so it lies outside the y2 dimension.
        // Without earth pressure, both take the same base x from the block's right side.
        if (applicationData.ConsidersEarthPressure)
        {
          // 背面水圧の幅より少し離れた位置にレイアウトする。
          shiftX = frontSoilPanelEndX + 70.0 / ScreenScale / PaperScreen;
        }
        else
        {
          // ブロックの右端からGroundRightWidth分離れた位置にレイアウトする。
          shiftX = drawTools.GetRightSideX() + GroundRightWidth / ScreenScale / PaperScreen;
        }

        // In this branch h2 is always applicationData.H2, because showH2DiemsionLine needs the
        // water shield. For example, H2 0.8 is labelled with 800.
        var H2PanelHeight = h2;

        // H2寸法線
        var h2DimensionLine = new EnVerticalDimensionLine(new Vector(shiftX, 0) + originBaseOnBlock,
          new Vector(shiftX, H2PanelHeight) + originBaseOnBlock,
          frontSoilPanelEndX + 70 / ScreenScale / PaperScreen + originBaseOnBlock.X,
          "H2={0}".FormatEx(H2PanelHeight * 1000),
          DrawTools2.GetFont("寸法線フォント"),
          DrawTools2.GetBrush("寸法線ブラシ"),
          DrawTools2.GetPen("寸法線矢印ペン"),
          DrawTools2.GetPen("寸法線ペン"));

        h2DimensionLine.DistanceOfAssistLine = DrawTools2.Get<double>("寸法線-補助線離れ") / ScreenScale;
        h2DimensionLine.ExtensionLength = DrawTools2.Get<double>("寸法線-補助線延長") / ScreenScale;
        layer.Add(h2DimensionLine);
      }
    }
  }
}
