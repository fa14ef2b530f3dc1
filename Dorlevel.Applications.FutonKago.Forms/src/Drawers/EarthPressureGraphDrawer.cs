/*
 * Renders one row's earth pressure against slip angle into a Bitmap created in the constructor and
 * exposed as OutputImage. AddEntities first loads the Omega and P pairs of EachRow[eachRowIndex]
 * through makeData, then derives the pressure axis range and step from the non-NaN pressures. It
 * builds a partial view whose scale and offset map degrees and pressure onto the plot area inside
 * fixed pixel margins. Into that view go the frame, grid lines, scale labels, the curve with
 * markers, and a vertical line at the value chosen by omegaIndex. The protected overrides give the
 * base director the margin-based areas and alignments.
 */
using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Drawing;
using Dorlevel.Drawing.Entities;
using Dorlevel.Drawing.Renderers;
using Dorlevel.Geometry;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Dorlevel.Applications.FutonKago.Forms.Drawers;

namespace Dorlevel.Applications.FutonKago.Forms.Drawers
{
    /// <summary>
    /// 土圧関係図を描画するクラスです
    /// </summary>
    public class EarthPressureGraphDrawer : DrawingDirectorBase, IReportDrawingDirector
    {
        /// <summary>
        /// Pixel margins around the plot area; the same four values size both the world area and
        /// the screen rectangle below.
        /// </summary>
        private const int ImageMarginTop = 20;
        private const int ImageMarginBottom = 50;
        private const int ImageMarginLeft = 70;
        private const int ImageMarginRight = 20;
        /// <summary>
        /// yScale fits dy / 11 * YMainScaleCount into the plot height, so the span dy fills 11/12
        /// of it.
        /// </summary>
        private const int YMainScaleCount = 12;
        private SharedObject<FutonKagoApplicationData> _applicationData;
        private SharedObject<FutonKagoApplicationResultData> _resultData;
        private int _eachRowIndex;
        private int _omegaIndex;
        private Size _imageSize;
        private List<EarthPressureGraphValue> _graphValues;

        /// <summary>
        /// 画像を取得します
        /// </summary>
        public Image OutputImage { get; }

        /// <summary>
        /// コンストラクタです
        /// </summary>
        public EarthPressureGraphDrawer(SharedObject<FutonKagoApplicationData> applicationData, SharedObject<FutonKagoApplicationResultData> resultData, int eachRowIndex, int omegaIndex, Size imageSize)
            : base(new SharedObject<Rectangle>(), new SharedObject<Rectangle>(), new SharedObject<Rectangle>())
        {
            _applicationData = new SharedObject<FutonKagoApplicationData>(applicationData);
            _resultData = new SharedObject<FutonKagoApplicationResultData>(resultData);
            _eachRowIndex = eachRowIndex;
            _omegaIndex = omegaIndex;
            _imageSize = imageSize;

            // The bitmap is created once here, and AddEntities draws into it through this
            // ImageRenderer.
            OutputImage = new Bitmap(imageSize.Width, imageSize.Height);
            Renderer = new ImageRenderer(OutputImage);
            Renderer.BackColor = Color.White;
        }

        /// <summary>
        /// 図をレンダラーに設定します
        /// </summary>
        public override void AddEntities()
        {
            var data = _applicationData.Value;
            var result = _resultData.Value;
            // Must run before _graphValues is read. The resulting list must hold at least one
            // value and an entry at _omegaIndex, because both positions are indexed directly
            // below.
            makeData(_eachRowIndex);

            var earthDataMax = double.MinValue;
            var earthDataMin = double.MaxValue;
            var startDegrees = 0d;
            var endDegree = 0d;
            var yorMin = 0d;
            var yorMax = 0d;
            var scaleRange = 0d;
            var cenMin = 0;

            foreach (var co in _graphValues)
            {
                // NaN pressures are left out of the axis range, the curve and the markers.
                if(!double.IsNaN(co.EarthPressure))
                {
                    earthDataMin = Math.Min(earthDataMin, co.EarthPressure);
                    earthDataMax = Math.Max(earthDataMax, co.EarthPressure);
                }
            }

            startDegrees = _graphValues[0].Degrees;
            endDegree = _graphValues.Last().Degrees;

            // With a single value the angle axis would have zero width, so it is widened by
            // KusabiPitch.
            if(_graphValues.Count == 1)
            {
                endDegree = startDegrees + data.KusabiPitch;
            }

            // yorMax、yorMin、scaleRangeの算出
            yorMax = earthDataMax;
            yorMax = MathUtils.Floor(yorMax, 0.5);
            yorMin = earthDataMin;
            yorMin = MathUtils.Floor(yorMin, 0.5);
            // cenMin adds two extra steps of headroom above the data. When the floored range is
            // under 0.5, the top is set to yorMin + 0.5 with no headroom.
            cenMin = 2;
            if (Math.Abs(yorMax - yorMin) < 0.5)
            {
                yorMax = yorMin + 0.5;
                cenMin = 0;
            }

            var niniScale = data.KusabiPitch;
            // With floored values 2.0 and 5.0 and a scaleRange of 0.5, shou = ceil(3.0 / 0.5) + 2
            // = 8 and yorMax = 2.0 + 0.5 * 8 = 6.0.
            scaleRange = MathUtils.Ceiling((yorMax - yorMin) / 11, 0.5);
            int shou = (int)Math.Ceiling((yorMax - yorMin) / scaleRange) + cenMin;
            yorMax = yorMin + scaleRange * shou;

            var dx = MathUtils.Ceiling(endDegree - startDegrees, niniScale);
            var dy = MathUtils.Ceiling(yorMax - yorMin, scaleRange);

            var graphSize = getDrawingWorldAreaSize();
            var xScale = graphSize.Width / dx;
            // xScale and yScale convert degrees and pressure into pixels of the plot area returned
            // by getDrawingWorldAreaSize.
            var yScale = graphSize.Height / (dy / 11 * YMainScaleCount);


            // Moves the paper origin in by the margins; for a 300-pixel-high image the offset is
            // (70, 50 - 300 + 20) = (70, -230).
            Renderer.PaperView.Matrix.Offset = new Vector((double)ImageMarginLeft, (double)(ImageMarginBottom - _imageSize.Height + ImageMarginTop));

            var pView = new EnPartialView();
            pView.Matrix.Scale = new Vector(xScale, yScale);
            // Subtracting the scaled start values puts (startDegrees, yorMin) at the view origin,
            // so every entity below is given in degrees and pressure.
            pView.Matrix.Offset = new Vector(-startDegrees * xScale, -yorMin * yScale);
            Renderer.PaperView.Add(pView);

            var graphLayer = new EnLayer("graph");
            pView.Add(graphLayer);

            var plist = new List<Vector> {
                new Vector(startDegrees, yorMin),
                new Vector(startDegrees,scaleRange * shou + yorMin),
                new Vector(endDegree, scaleRange * shou + yorMin),
                new Vector(endDegree,yorMin) };
            // Repeating the first corner closes the frame, whose top edge scaleRange * shou +
            // yorMin equals yorMax.
            plist.Add(plist[0]);
            var graphFrame = new EnPolygon(plist,
                                           DrawTools2.GetPen("土圧関係図-背景ペン"),
                                           DrawTools2.GetBrush("土圧関係図-背景ブラシ"));
            graphLayer.Add(graphFrame);
            // 点線の目盛り線表示
            for (int i = 0; i < shou; i++)
            {
                // Draws one horizontal line per step above yorMin; the last one lies on the
                // frame's top edge.
                var hairetsu = new EnLine(new Vector(startDegrees, (scaleRange * (i + 1)) + yorMin), new Vector(endDegree, (scaleRange * (i + 1)) + yorMin), DrawTools2.GetPen("土圧関係図-目盛線ペン"));
                graphLayer.Add(hairetsu);
            }
            // 目盛表示
            for (int i = 0; i < shou + 1; i++)
            {
                // Draws shou + 1 labels, one per step including yorMin. Dividing 8 by xScale turns
                // an 8-pixel gap left of the axis into degrees.
                EnText mojiretsu = new EnFixedFontSizeText(string.Format("{0:0.0}", ((scaleRange) * i + yorMin)), new Vector(startDegrees - (8 / xScale), (scaleRange) * i + yorMin),
                                              DrawTools2.GetFont("寸法線フォント"),
                                              DrawTools2.GetBrush("寸法線ブラシ"));
                mojiretsu.Alignment = StringAlignment.Far;
                mojiretsu.LineAlignment = StringAlignment.Center;
                graphLayer.Add(mojiretsu);
            }
            // 折れ線
            var jouLines = new List<Vector>();
            foreach (var co in _graphValues)
            {
                if (!double.IsNaN(co.EarthPressure))
                {
                    jouLines.Add(new Vector(co.Degrees, co.EarthPressure));
                }
            }

            // The curve needs at least two valid points; a lone value shows only as a marker.
            if (1 < jouLines.Count)
            {
                var jouken = new EnPolygon(jouLines, DrawTools2.GetPen("土圧関係図-折れ線ペン"), DrawTools2.GetBrush("透明ブラシ"));
                graphLayer.Add(jouken);
            }

            // マーカー
            foreach (var co in _graphValues)
            {
                if (!double.IsNaN(co.EarthPressure))
                {
                    // The marker size is 3 pixels converted to data units with xScale, used for
                    // both width and height.
                    var maker = new EnEllipse(new Vector(co.Degrees, co.EarthPressure), new SizeD(3 / xScale, 3 / xScale), new Angle(0), DrawTools2.GetPen("土圧関係図-マーカーペン"), DrawTools2.GetBrush("土圧関係図-マーカーブラシ"));
                    graphLayer.Add(maker);
                }
            }


            // 選択角度線
            var position = _graphValues[_omegaIndex];
            var selecter = new EnLine(new Vector(position.Degrees, yorMin), new Vector(position.Degrees, position.EarthPressure), DrawTools2.GetPen("土圧関係図-選択ペン"));
            graphLayer.Add(selecter);

            // The angle label goes 8 pixels below the axis and the pressure label 4 pixels above
            // the point; dividing by yScale turns those pixel gaps into pressure units.
            var selecter2 = new EnFixedFontSizeText(string.Format("{0:0.0}", position.Degrees), new Vector(position.Degrees, yorMin - (8 / yScale)), DrawTools2.GetFont("土圧グラフ選択フォント"), DrawTools2.GetBrush("土圧グラフ選択ブラシ"));
            selecter2.Alignment = StringAlignment.Center;
            selecter2.LineAlignment = StringAlignment.Far;
            graphLayer.Add(selecter2);
            var selecter3 = new EnFixedFontSizeText(string.Format("{0:0.000}", position.EarthPressure), new Vector(position.Degrees, position.EarthPressure + (4 / yScale)), DrawTools2.GetFont("土圧グラフ選択フォント"), DrawTools2.GetBrush("土圧グラフ選択ブラシ"));
            selecter3.Alignment = StringAlignment.Center;
            selecter3.LineAlignment = StringAlignment.Near;
            graphLayer.Add(selecter3);

            // Rotated -90 degrees, centred on the pressure range and placed 45 pixels left of the
            // axis.
            var yorks = new EnFixedFontSizeText("土圧　P(kN/m)", Vector.Middle(new Vector(0, yorMin), new Vector(0, yorMax)) + new Vector(startDegrees - (45 / xScale), 0),
                                DrawTools2.GetFont("寸法線フォント"),
                                DrawTools2.GetBrush("寸法線ブラシ"));
            yorks.Alignment = StringAlignment.Center;
            yorks.LineAlignment = StringAlignment.Near;
            yorks.Angle = -90;
            graphLayer.Add(yorks);

            // Centred under the angle axis, 35 pixels below it.
            var kakuMojiretsu = new EnFixedFontSizeText("すべり角　ω（°）", Vector.Middle(new Vector(startDegrees, yorMin), new Vector(endDegree, yorMin)) - new Vector(0, 35 / yScale),
                                DrawTools2.GetFont("寸法線フォント"),
                                DrawTools2.GetBrush("寸法線ブラシ"));
            kakuMojiretsu.Alignment = StringAlignment.Center;
            kakuMojiretsu.LineAlignment = StringAlignment.Far;
            graphLayer.Add(kakuMojiretsu);
        }

        /// <summary>
        /// 表値を作成
        /// </summary>
        private void makeData(int index)
        {
            // 表値作成
            _graphValues = new List<EarthPressureGraphValue>();
            var result = _resultData.Value;
            var taiou = 0;         // 行インデックスと配列インデックスの対応
            taiou = index;
            // Each Doatsu entry becomes one graph value in the same order, with Omega as Degrees
            // and P as EarthPressure.
            for (var i = 0; i < result.EachRow[taiou].Doatsu.list.Count; i++)
            {
                _graphValues.Add(new EarthPressureGraphValue
                    (
                        result.EachRow[taiou].Doatsu.list[i].Omega,
                        result.EachRow[taiou].Doatsu.list[i].P
                    ));
            }
        }

        /// <summary>
        /// 画面上の描画オブジェクトの水平アライメント
        /// </summary>
        protected override StringAlignment getHorizontalAlignOnScreenArea()
        {
            return StringAlignment.Near;
        }

        /// <summary>
        /// 本体座標系の描画オブジェクトの水平アライメント
        /// </summary>
        protected override StringAlignment getHorizontalAlignOnMainViewArea()
        {
            return StringAlignment.Near;
        }

        /// <summary>
        /// 画面上の描画オブジェクトの垂直アライメント
        /// </summary>
        protected override StringAlignment getVerticalAlignOnScreenArea()
        {
            return StringAlignment.Far;
        }

        /// <summary>
        /// 本体座標系の描画オブジェクトの垂直アライメント
        /// </summary>
        protected override StringAlignment getVerticalAlignOnMainViewArea()
        {
            return StringAlignment.Near;
        }

        /// <summary>
        /// 描画対象とする領域のサイズをミリメーター単位で取得します
        /// </summary>
        protected override SizeD getDrawingWorldAreaSize()
        {
            // Plot area in pixels: a 400 × 300 image leaves 310 × 230 after the margins.
            return new SizeD(_imageSize.Width - ImageMarginLeft - ImageMarginRight, _imageSize.Height - ImageMarginTop - ImageMarginBottom);
        }

        /// <summary>
        /// 描画対象とする領域の左下座標を取得します
        /// </summary>
        protected override Vector getMainViewAreaLocation()
        {
            return new Vector(0, 0);
        }

        /// <summary>
        /// 描画対象とする画面上の領域を取得します
        /// </summary>
        protected override Rectangle getDrawingScreenRectangle()
        {
            // Same size as getDrawingWorldAreaSize, placed at the left and top margins.
            return new Rectangle(ImageMarginLeft, ImageMarginTop,_imageSize.Width - ImageMarginLeft - ImageMarginRight, _imageSize.Height - ImageMarginTop - ImageMarginBottom);
        }

        /// <summary>
        /// 本体座標系それ自体を保持するパーシャルビューを取得します
        /// </summary>
        protected override IEnPartialView GetTargetPartialView()
        {
            // The paper view itself is the target, so the partial view added in AddEntities sits
            // inside it.
            return this.Renderer.PaperView;
        }
    }
}
