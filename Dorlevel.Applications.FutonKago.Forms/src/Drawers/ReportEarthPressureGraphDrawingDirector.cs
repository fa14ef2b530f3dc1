/*
 * Draws a report graph of earth pressure P against slip angle ω into a 560×370 bitmap, using the
 * first row's earth-pressure results. The constructor calls setData once, which takes eleven
 * samples centred on the maximum-pressure index and pads positions outside the list with NaN
 * pressures. AddEntities derives the axis ranges, grid step and scales from those samples and
 * stores them in fields, then calls addEntities, which reads the fields to draw the background,
 * grid, labels, polyline, markers and axis titles. reMake redraws through AddEntities.
 */
using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Drawing;
using Dorlevel.Drawing.Entities;
using Dorlevel.Geometry;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Dorlevel.Applications.FutonKago.Forms.Drawers {
  public class ReportEarthPressureGraphDrawingDirector : DrawingDirectorBase, IReportDrawingDirector {
    #region 画像サイズ
    const int ImageWidth = 560;
    const int ImageHeight = 370;
    const int ImageMarginTop = 10;
    const int ImageMarginBottom = 60;
    const int ImageMarginLeft = 90;
    const int ImageMarginRight = 30;
    #endregion 画像サイズ
    /// <summary>
    /// These are the grid division counts used to size the Y axis. XMainScaleCount is the divisor
    /// for the Y grid step.
    /// </summary>
    const int YMainScaleCount = 12;
    const int XMainScaleCount = 11;
    private SharedObject<FutonKagoApplicationData> _applicationData;
    private SharedObject<FutonKagoApplicationResultData> _resultData;
    /// <summary>
    /// These are the sampled (ω, P) pairs. A NaN pressure marks a padded position that has an angle
    /// but no data.
    /// </summary>
    private List<EarthPressureGraphValue> _values;
    /// <summary>
    /// These values are set by AddEntities and used by addEntities for coordinates, so they hold
    /// nothing until AddEntities runs.
    /// </summary>
    private double _minX, _maxX, _maxY, _minY, _mainScaleY, _mainScaleX;
    private int _scaleCountY;
    private double _scaleX, _scaleY;

    public Image OutputImage { get; }
    
    public ReportEarthPressureGraphDrawingDirector(SharedObject<FutonKagoApplicationData> applicationData, SharedObject<FutonKagoApplicationResultData> resultData) : base(new SharedObject<Rectangle>(), new SharedObject<Rectangle>(), new SharedObject<Rectangle>()) {
      _applicationData = new SharedObject<FutonKagoApplicationData>(applicationData);
      _resultData = new SharedObject<FutonKagoApplicationResultData>(resultData);
      OutputImage = new Bitmap(ImageWidth, ImageHeight);
      Renderer = new Dorlevel.Drawing.Renderers.ImageRenderer(OutputImage);
      Renderer.BackColor = Color.White;
      setData();
    }

    private void setData() {
      var applicationData = this._applicationData.Value;
      var result = _resultData.Value;
      // This assumes EachRow has at least one row and the earth-pressure list has a maximum.
      int maxIndex = result.EachRow[0].Doatsu.GetMaxDoatsuIndex();
      // The exclusive end gives eleven indices, five on each side of the maximum. For example,
      // maxIndex 2 gives i = -3 to 7.
      int start = maxIndex - 5, end = maxIndex + 6, count = 0;
      _values = new List<EarthPressureGraphValue>();
      for(int i= start; i < end; i++) {
        // Indices inside the list take the real ω and P from it.
        if (-1 < i && i < result.EachRow[0].Doatsu.list.Count) {
          _values.Add(new EarthPressureGraphValue(result.EachRow[0].Doatsu.list[i].Omega, result.EachRow[0].Doatsu.list[i].P));
        }else {
          // Out-of-range positions are stepped out by the wedge pitch from the maximum's ω. For
          // example, with ω 40, pitch 1 and maxIndex 2, i = -3 gives 35 with no pressure.
          _values.Add(new EarthPressureGraphValue(result.EachRow[0].Doatsu.list[maxIndex].Omega + (i - maxIndex) * applicationData.KusabiPitch, double.NaN));
        }
        count++;
      }
    }
    protected override void reMake(string objectName, object value) {
      AddEntities();
    }
    public override void AddEntities() {
      var appdata = this._applicationData.Value;
      Size screenSize = getDrawingScreenRectangle().Size;
      // The Y range uses only real pressures, while the X range also covers padded angles so the
      // axis spans all eleven positions.
      double minY = double.MaxValue;
      double maxY = double.MinValue;
      double minX = double.MaxValue;
      double maxX = double.MinValue;
      foreach (var val in _values) {
        if (!double.IsNaN(val.EarthPressure)) {
          minY = Math.Min(minY, val.EarthPressure);
          maxY = Math.Max(maxY, val.EarthPressure);
        }
        minX = Math.Min(minX, val.Degrees);
        maxX = Math.Max(maxX, val.Degrees);
      }
      _minX = minX;
      _maxX = maxX;
      // Both limits are floored to 0.5 steps, so 23.7 and 18.2 become 23.5 and 18.0.
      _maxY = MathUtils.Floor(maxY, 0.5);
      _minY = MathUtils.Floor(minY, 0.5);
      // If all pressures floor to the same value, the range is widened downward by ten pitches so
      // the grid step does not become zero.
      if (Math.Abs(_maxY - _minY) < 1e-10) {
        _minY = _maxY - appdata.KusabiPitch * 10;
      }
      _mainScaleX = appdata.KusabiPitch;
      // Tracing 23.5 and 18.0: step = ceil(5.5 / 11, 0.5) = 0.5, count = ceil(5.5 / 0.5) + 2 = 13,
      // and the top becomes 18 + 0.5×13 = 24.5. The two extra divisions keep the top gridline
      // above the floored maximum.
      _mainScaleY = MathUtils.Ceiling((_maxY - _minY) / XMainScaleCount, 0.5);
      _scaleCountY =(int)Math.Ceiling((_maxY - _minY) / _mainScaleY) + 2;
      _maxY = _minY + _mainScaleY * _scaleCountY;

      // The X scale assumes ten pitches, the span of eleven samples spaced one pitch apart.
      double graphWidth = appdata.KusabiPitch * 10;
      double graphHeight = MathUtils.Ceiling(_maxY - _minY, _mainScaleY);
      _scaleX = screenSize.Width / graphWidth;
      // The height is stretched by 12/11 before mapping. The 6.5 range from the trace becomes
      // about 7.09 units over the 300-pixel screen height, about 42.3 per unit.
      _scaleY = screenSize.Height / (graphHeight / XMainScaleCount * YMainScaleCount);
      EnPartialView partial = new EnPartialView();
      partial.Matrix.Scale = new Vector(_scaleX, _scaleY);
      // The offset maps the graph corner (_minX, _minY) to the view origin.
      partial.Matrix.Offset = new Vector(-_minX * _scaleX, -_minY * _scaleY);
      Renderer.PaperView.Add(partial);

      EnLayer layerGraph = new EnLayer("graph");
      partial.Add(layerGraph);
      addEntities(layerGraph);
    }
    private void addEntities(IEnLayer layer) {
      List<Vector> corners = new List<Vector>() {
        new Vector(_minX, _minY),
        new Vector(_minX, _maxY),
        new Vector(_maxX, _maxY),
        new Vector(_maxX, _minY),
      };
      // Repeating the first corner closes the background outline.
      corners.Add(corners[0]);
      EnPolygon epBack = new EnPolygon(corners, DrawTools2.GetPen("土圧関係図-背景ペン"), DrawTools2.GetBrush("土圧関係図-背景ブラシ"));
      layer.Add(epBack);

      // Gridlines start one step above _minY, because the bottom edge is already drawn by the
      // background.
      for (int i = 0; i < _scaleCountY; i++) {
        EnLine yLine = new EnLine(new Vector(_minX, _mainScaleY * (i + 1) + _minY), new Vector(_maxX, _mainScaleY * (i + 1) + _minY), DrawTools2.GetPen("土圧関係図-目盛線ペン"));
        layer.Add(yLine);
      }
      // There is one more label than gridlines, since the bottom value is labelled too. 8/_scaleX
      // converts an 8-unit screen gap into graph units.
      for (int i = 0; i < _scaleCountY + 1; i++) {
        EnFixedFontSizeText text = new EnFixedFontSizeText(string.Format("{0:0.0}", i * _mainScaleY + _minY), new Vector(_minX - 8 / _scaleX, _mainScaleY * i + _minY), DrawTools2.GetFont("寸法線フォント"), DrawTools2.GetBrush("寸法線ブラシ"));
        text.Alignment = StringAlignment.Far;
        text.LineAlignment = StringAlignment.Center;
        layer.Add(text);
      }


      // Only real pressures are joined, and at least two points are needed for a line.
      List<Vector> linePath = new List<Vector>();
      foreach(var val in _values) {
        if (!double.IsNaN(val.EarthPressure)) {
          linePath.Add(new Vector(val.Degrees, val.EarthPressure));
        }
      }
      if (1 < linePath.Count) {
        // A transparent brush leaves only the outline visible.
        EnPolygon ep = new EnPolygon(linePath, DrawTools2.GetPen("土圧関係図-折れ線ペン"), DrawTools2.GetBrush("透明ブラシ"));
        layer.Add(ep);
      }
      foreach (var val in _values) {
        if (!double.IsNaN(val.EarthPressure)) {
          EnLine line = new EnLine(new Vector(val.Degrees, _minY), new Vector(val.Degrees, val.EarthPressure), DrawTools2.GetPen("土圧関係図-補助線ペン"));
          layer.Add(line);
          // The tolerance match against the maximum P adds a horizontal line from the axis to
          // every sample equal to that maximum.
          if (Math.Abs(_resultData.Value.EachRow[0].Doatsu.MaxDoatsu().P - val.EarthPressure) < 1e-10) {
            //最大土圧の箇所にのみ線を引く
            EnLine line2 = new EnLine(new Vector(_minX, val.EarthPressure), new Vector(val.Degrees, val.EarthPressure), DrawTools2.GetPen("土圧関係図-補助線ペン"));
            layer.Add(line2);
          }
          // The marker size is 3 screen units converted with the X scale.
          EnEllipse ellipse = new EnEllipse(new Vector(val.Degrees, val.EarthPressure), new SizeD(3 / _scaleX, 3 / _scaleX), new Angle(), DrawTools2.GetPen("土圧関係図-マーカーペン"), DrawTools2.GetBrush("土圧関係図-マーカーブラシ"));
          layer.Add(ellipse);
        }

        // Every sample, padded ones included, gets an angle label 8 screen units below the axis.
        var oBottom = new EnFixedFontSizeText(string.Format("{0:0.0}", val.Degrees), new Vector(val.Degrees, _minY - 8 / _scaleY), DrawTools2.GetFont("寸法線フォント"), DrawTools2.GetBrush("寸法線ブラシ"));
        oBottom.Alignment = StringAlignment.Center;
        oBottom.LineAlignment = StringAlignment.Far;
        layer.Add(oBottom);

      }

      // The Y title is rotated -90 degrees and placed 60 screen units left of the axis midpoint.
      EnFixedFontSizeText oLeft = new EnFixedFontSizeText("土圧　P(kN/m)", Vector.Middle(new Vector(_minX, _minY), new Vector(_minX, _maxY))- new Vector(60 / _scaleX, 0), DrawTools2.GetFont("寸法線フォント"), DrawTools2.GetBrush("寸法線ブラシ"));
      oLeft.Alignment = StringAlignment.Center;
      oLeft.LineAlignment = StringAlignment.Near;
      oLeft.Angle = -90;
      layer.Add(oLeft);
      // The X title sits 35 screen units below the bottom axis midpoint.
      EnFixedFontSizeText oBottom2 = new EnFixedFontSizeText("すべり角　ω（°）", Vector.Middle(new Vector(_minX, _minY), new Vector(_maxX, _minY)) - new Vector(0,35/ _scaleY), DrawTools2.GetFont("寸法線フォント"), DrawTools2.GetBrush("寸法線ブラシ"));
      oBottom2.Alignment = StringAlignment.Center;
      oBottom2.LineAlignment = StringAlignment.Far;
      layer.Add(oBottom2);
    }

    protected override IEnPartialView GetTargetPartialView() {
      return Renderer.PaperView;
    }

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

    protected override SizeD getDrawingWorldAreaSize() {
      // This is 440×300, the same size as the screen rectangle below.
      return new SizeD(440, 300);
    }

    protected override Rectangle getDrawingScreenRectangle() {
      // The margins give x 90, y 10, width 560−90−30 = 440 and height 370−10−60 = 300.
      return new Rectangle(ImageMarginLeft, ImageMarginTop, OutputImage.Width - ImageMarginLeft - ImageMarginRight, OutputImage.Height - ImageMarginTop - ImageMarginBottom);
    }
  }
}
