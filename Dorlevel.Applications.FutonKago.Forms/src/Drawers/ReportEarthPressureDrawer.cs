/*
 * Renders a report figure of the retaining cross-section and its earth-pressure position into a
 * fixed 620×400 bitmap, with the soil parameters printed beside it. The constructor creates the
 * bitmap and an image renderer, and AddEntities then fills the renderer's paper view. AddEntities
 * measures the figure, scales one partial view so the figure fits the world area, and has a
 * FigureGenerator draw each element into its own layer, choosing elements from the application
 * data flags. The right margin shrinks from 60 to 5 when earth pressure is considered, and the
 * world size and screen rectangle change together.
 */
using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Applications.FutonKago.Files;
using Dorlevel.Drawing;
using Dorlevel.Drawing.Entities;
using Dorlevel.Geometry;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Dorlevel.Applications.FutonKago.Forms.Drawers {
  public class ReportEarthPressureDrawer : DrawingDirectorBase, IReportDrawingDirector {
    #region 画像サイズ
    const int ImageWidth = 620;
    const int ImageHeight = 400;
    const int ImageMarginTop = 110;
    const int ImageMarginBottom = 70;
    const int ImageMarginLeft = 200;
    const int ImageMarginRight = 60;
    #endregion 画像サイズ
    private SharedObject<FutonKagoApplicationData> _applicationData;
    private SharedObject<FutonKagoApplicationResultData> _resultData;
    private SharedObject<ApplicationFileData> _fileData;

    public Image OutputImage { get; }
    
    public ReportEarthPressureDrawer(SharedObject<FutonKagoApplicationData> applicationData, SharedObject<FutonKagoApplicationResultData> resultData, SharedObject<ApplicationFileData> fileData) : base(new SharedObject<Rectangle>(), new SharedObject<Rectangle>(), new SharedObject<Rectangle>()) {
      // Each shared input is wrapped in a new SharedObject built from the caller's object, and the
      // fields hold these wrappers.
      this._applicationData = new SharedObject<FutonKagoApplicationData>(applicationData);
      this._resultData = new SharedObject<FutonKagoApplicationResultData>(resultData);
      this._fileData = new SharedObject<ApplicationFileData>(fileData);
      OutputImage = new Bitmap(ImageWidth, ImageHeight);
      Renderer = new Dorlevel.Drawing.Renderers.ImageRenderer(OutputImage);
      Renderer.BackColor = Color.White;
    }

    public override void AddEntities() {
      KagoDrawingTools tools = new KagoDrawingTools(_applicationData.Value, _resultData.Value);
      SizeD localSize = getDrawingLocalAreaSize();
      SizeD worldSize = getDrawingWorldAreaSize();
      // The smaller of the two ratios makes the figure fit both ways: with a 360×220 world area
      // and a 12×8 local figure, the ratios are 30 and 27.5, so 27.5 is used.
      double scale = Math.Min(worldSize.Width / localSize.Width, worldSize.Height / localSize.Height);
      // This is the screen width of one world unit, which the generator uses to size lines and
      // text.
      double screenLineWidth = Renderer.ScreenMatrix.TransformWidth(1);
      FigureGenerator generator = new FigureGenerator(_applicationData, _resultData, _fileData, ProductInfo.GetInputFlowOrder, true);
      generator.ScreenScale = screenLineWidth;
      generator.PaperScreen = scale;
      // The water drawing's left width reuses the 60-unit right margin value.
      generator.WaterLeftWidth = ImageMarginRight;
      generator.H2DimensionLineOriginBottomRight = true;
      generator.H2DimensionLineMargin = 140;
      generator.IsLargeBackSoil = true;
      generator.SetDimensionLineTextPosition(true);

      EnPartialView partial = new EnPartialView();
      // The offset is the block's bottom-left corner, scaled and negated, so that corner lands on
      // the partial view's origin.
      partial.Matrix.Offset = new Vector(tools.GetBottomLeftOfBlock() * -scale);
      partial.Matrix.Scale = new Vector(scale, scale);
      Renderer.PaperView.Add(partial);

      EnLayer layerGround = new EnLayer("地面");
      partial.Add(layerGround);
      generator.AddGroundForReport(layerGround, true);
      // Backfill soil is drawn only when earth pressure is considered, and the cutting shape is
      // added to the same layer only when cutting is also considered.
      if (_applicationData.Value.ConsidersEarthPressure) {
        EnLayer layerBackfillSoil = new EnLayer("背面土");
        generator.AddFrontSoilLayer(layerBackfillSoil);
        partial.Add(layerBackfillSoil);
        generator.AddBackSoilLayer(layerBackfillSoil);
        if (_applicationData.Value.ConsidersEarthPressureCutting) {
          partial.Add(layerBackfillSoil);
          generator.AddBackSoilForCutting(layerBackfillSoil);
        }
      }
      EnLayer layerKago = new EnLayer("かご配置");
      partial.Add(layerKago);
      // A manual layout draws the individual kago, plus existing blocks for a free retaining wall.
      // Any other method draws the wall as a single quadrangle.
      if (_applicationData.Value.KagoMethod == KagoMethodType.Manual) {
        generator.AddKagoLayoutLayer(layerKago);
        if(_applicationData.Value.RetainingWall == RetainingWallType.Free) {
          EnLayer layerExistingBlocks = new EnLayer("既設ブロック");
          partial.Add(layerExistingBlocks);
          generator.AddExistingBlocksLayer(layerExistingBlocks);
        }
      } else {
        generator.AddWallQuadrangleLayer(layerKago);
      }
      EnLayer layerWater = new EnLayer("水位");
      partial.Add(layerWater);
      generator.AddWaterLayer(layerWater);
      EnLayer layerEp = new EnLayer("土圧作用位置");
      partial.Add(layerEp);
      generator.AddEarthPressure(layerEp);

      // All dimension lines go into this one unnamed layer, added after the figure layers.
      EnLayer layerText = new EnLayer("");
      partial.Add(layerText);
      if (_applicationData.Value.ConsidersFrontWater) {
        generator.AddWaterDimensionLayer(layerText, true);
      }
      if (_applicationData.Value.KagoMethod == KagoMethodType.Manual) {
        generator.AddKagoLayoutDimensionLineLayer(layerText, true);
      } else {
        generator.AddWallQuadrangleDimensionLineLayer(layerText, true);
      }
      if (_applicationData.Value.ConsidersEarthPressure) {
        generator.AddBackSoilDimensionLineLayer(layerText, true);
      }
      generator.AddEarthPressureDimensionLineLayer(layerText);

      var d = _applicationData.Value;
      // The text positions come from this generator's local width times the figure scale, placing
      // the labels 120 units left of the scaled figure's right edge.
      SizeD size = generator.GetDrawingLocalAreaSize();
      EnLayer layer = new EnLayer("");
      // This layer sits directly on the paper view, not in the scaled partial view, so the label
      // offsets are in unscaled paper units.
      Renderer.PaperView.Add(layer);
      EnFixedFontSizeText text;
      // The labels stack downward in 20-unit steps (-10, -30, -50), each showing one decimal
      // place, and use fixed font sizes.
      text = new EnFixedFontSizeText(string.Format("φ={0:0.0}°", d.Phi), new Vector(size.Width * scale - 120, -10), DrawTools2.GetFont("背面土パラメーターフォント"), DrawTools2.GetBrush("寸法線ブラシ"));
      text.AutoFontSize = false;
      text.Alignment = StringAlignment.Near;
      text.LineAlignment = StringAlignment.Far;
      layer.Add(text);
      text = new EnFixedFontSizeText(string.Format("γs={0:0.0}(kN/㎥)", d.GammaS), new Vector(size.Width * scale - 120, -30), DrawTools2.GetFont("背面土パラメーターフォント"), DrawTools2.GetBrush("寸法線ブラシ"));
      text.AutoFontSize = false;
      text.Alignment = StringAlignment.Near;
      text.LineAlignment = StringAlignment.Far;
      layer.Add(text);
      // The γsw line is shown only when front water is considered, so without front water the
      // block has two lines.
      if (_applicationData.Value.ConsidersFrontWater) {
        text = new EnFixedFontSizeText(string.Format("γsw={0:0.0}(kN/㎥)", d.GammaSW), new Vector(size.Width * scale - 120, -50), DrawTools2.GetFont("背面土パラメーターフォント"), DrawTools2.GetBrush("寸法線ブラシ"));
        text.AutoFontSize = false;
        text.Alignment = StringAlignment.Near;
        text.LineAlignment = StringAlignment.Far;
        layer.Add(text);
      }
    }
    protected override IEnPartialView GetTargetPartialView() {
      return Renderer.PaperView;
    }

    /// <summary>
    /// Like the other alignment overrides below, this returns a fixed value that the base class
    /// reads when placing the drawing.
    /// </summary>
    protected override StringAlignment getHorizontalAlignOnScreenArea() {
      return StringAlignment.Far;
    }

    protected override StringAlignment getHorizontalAlignOnMainViewArea() {
      return StringAlignment.Far;
    }

    protected override StringAlignment getVerticalAlignOnScreenArea() {
      return StringAlignment.Far;
    }

    protected override StringAlignment getVerticalAlignOnMainViewArea() {
      return StringAlignment.Near;
    }

    protected override Vector getMainViewAreaLocation() {
      return new Vector(0, 0);
    }
    /// <summary>
    /// A separate generator, given the same large-back-soil and text-position settings as the
    /// drawing one, measures the figure's local size before the scale is computed.
    /// </summary>
    private SizeD getDrawingLocalAreaSize() {
      FigureGenerator generator = new FigureGenerator(_applicationData, _resultData, _fileData, ProductInfo.GetInputFlowOrder, true) {
        IsLargeBackSoil = true,
      };
      generator.SetDimensionLineTextPosition(true);
      return generator.GetDrawingLocalAreaSize();
    }
    protected override SizeD getDrawingWorldAreaSize() {
      // The world size matches the screen rectangle: 415×220 with earth pressure (420−5) and
      // 360×220 without (420−60).
      return new SizeD(420 - (_applicationData.Value.ConsidersEarthPressure ? 5 :ImageMarginRight), 220);
    }

    protected override Rectangle getDrawingScreenRectangle() {
      // This gives x 200, y 110 and height 400−110−70 = 220. The width is 620−200−5 = 415 with
      // earth pressure, or 620−200−60 = 360 without.
      return new Rectangle(ImageMarginLeft, ImageMarginTop, OutputImage.Width - ImageMarginLeft - (_applicationData.Value.ConsidersEarthPressure ? 5 : ImageMarginRight), OutputImage.Height - ImageMarginTop - ImageMarginBottom);
    }
  }
}
