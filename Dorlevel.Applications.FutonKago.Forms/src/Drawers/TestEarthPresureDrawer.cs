/*
 * Draws one report figure for a given row and omega index into a fixed 590×400 bitmap, which
 * OutputImage exposes. AddEntities scales the generator's local drawing into a 430×220 world size
 * and fills a new partial view under the renderer's paper view. That view gets ground, optional
 * back soil, kago layout or wall, water and earth-pressure layers. The overridden hooks anchor the
 * paper origin to the bottom-left of a screen rectangle cut from the image by fixed margins, and
 * base FitView uses them. The three base rectangles stay at default, since the overridden
 * getDrawingScreenRectangle does not read them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Drawing.Entities;
using Dorlevel.Drawing.Renderers;
using Dorlevel.Geometry;

namespace Dorlevel.Applications.FutonKago.Forms.Drawers
{
    /// <summary>
    /// 計算帳用の地震時合力・常時合力の図描きディレクターです。
    /// </summary>
    internal class TestEarthPresureDrawer : DrawingDirectorBase, IReportDrawingDirector
    {
        /// <summary>
        /// 計算帳向け画像の幅です。
        /// </summary>
        private const int ImageWidth = 590;

        /// <summary>
        /// 計算帳向け画像の高さです。
        /// </summary>
        private const int ImageHeight = 400;

        /// <summary>
        /// スクリーン描画領域の画像上の上下マージン
        /// </summary>
        private const int ImageMarginTop = 110;
        /// <summary>
        /// With the 110 top margin and the 400 image height, this leaves an area 220 pixels tall,
        /// matching the world height of 220.
        /// </summary>
        private const int ImageMarginBottom = 70;

        private const int ImageMarginLeft = 80;
        /// <summary>
        /// Left and right margins of 80 leave 590 − 160 = 430 pixels, matching the world width of
        /// 430.
        /// </summary>
        private const int ImageMarginRight = 80;

        private SharedObject<FutonKagoApplicationData> _applicationData;
        private SharedObject<FutonKagoApplicationResultData> _resultData;
        private SharedObject<Files.ApplicationFileData> _fileData;

        private int _rowIndex;
        /// <summary>
        /// Both indexes are passed unchanged to AddEarthPressureAtRow.
        /// </summary>
        private int _omegaIndex;

        /// <summary>
        /// 出力画像を取得します。
        /// </summary>
        public Image OutputImage { get; }

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        /// <param name="applicationData"></param>
        /// <param name="resultData"></param>
        /// <param name="fileData"></param>
        /// <param name="rowIndex"></param>
        /// <param name="omegaIndex"></param>
        public TestEarthPresureDrawer(SharedObject<FutonKagoApplicationData> applicationData, SharedObject<FutonKagoApplicationResultData> resultData, SharedObject<Files.ApplicationFileData> fileData, int rowIndex, int omegaIndex) : 
            base(new SharedObject<Rectangle>(default(Rectangle)), new SharedObject<Rectangle>(default(Rectangle)), new SharedObject<Rectangle>(default(Rectangle)))
        {
            _applicationData = new SharedObject<FutonKagoApplicationData>(applicationData);
            _resultData = new SharedObject<FutonKagoApplicationResultData>(resultData);
            _fileData = new SharedObject<Files.ApplicationFileData>(fileData);
            _rowIndex = rowIndex;
            _omegaIndex = omegaIndex;

            // The renderer draws into this same Bitmap, so the finished figure is read from
            // OutputImage after rendering.
            this.OutputImage = new Bitmap(ImageWidth, ImageHeight);
            this.Renderer = new ImageRenderer(this.OutputImage);
            this.Renderer.BackColor = Color.White;
        }

        /// <summary>
        /// 地面、背面土、かご配置、水位、土圧作用位置を描きます。
        /// </summary>
        public override void AddEntities()
        {
            var localSourceSize = getDrawingLocalAreaSize();
            // Example: a local size of 1000×300 against the 430×220 world gives ratios 0.43 and
            // about 0.73; the smaller one, 0.43, shrinks the drawing to 430×129 so it fits both
            // ways.
            var worldSourceSize = getDrawingWorldAreaSize();
            // 縦,横の小さい方の倍率に合わせる->矩形がレポートからはみ出さずに収まる。
            var scale = Math.Min(worldSourceSize.Width / localSourceSize.Width, worldSourceSize.Height / localSourceSize.Height);
            // ScreenScale comes from the renderer's ScreenMatrix as it stands when AddEntities
            // runs, so it depends on whether a FitView call came first.
            var oneDrawingPointLength = this.Renderer.ScreenMatrix.TransformWidth(1);
            var figureGenerator = new FigureGenerator(_applicationData, _resultData, _fileData, ProductInfo.GetInputFlowOrder, true)
            {
                ScreenScale = oneDrawingPointLength,
                PaperScreen = scale,
                WaterLeftWidth = 60,
                H2DimensionLineOriginBottomRight = true,
                H2DimensionLineMargin = 140,
                IsLargeBackSoil = true,
            };
            // getDrawingLocalAreaSize gives its measuring generator the same IsLargeBackSoil and
            // dimension-text setting.
            figureGenerator.SetDimensionLineTextPosition(true);
            EnPartialView enPartialView = new EnPartialView();
            enPartialView.Matrix.Scale = new Vector(scale, scale);
            if (this._applicationData.Value.RetainingWall == RetainingWallType.Free)
            {
                // For a Free wall, the offset is minus the first vertex of the first kago
                // placement polygon times the scale; e.g. vertex (2, 3) at scale 0.5 gives (-1,
                // -1.5). This needs at least one polygon holding a point.
                enPartialView.Matrix.Offset = -(this._resultData.Value.KagoPlacementPolygons[0])[0] * scale;
            }
            // The new view goes under PaperView, which GetTargetPartialView returns for fitting.
            this.Renderer.PaperView.Add(enPartialView);

            // 地面レイヤー
            EnLayer enLayer = new EnLayer("地面");
            enPartialView.Add(enLayer);
            figureGenerator.AddGroundForReport(enLayer, true);
            // 背面土
            EnLayer backSoilLayer;
            // The back-soil layer exists only when earth pressure is considered.
            if (this._applicationData.Value.ConsidersEarthPressure)
            {
                backSoilLayer = new EnLayer("背面土");
                enPartialView.Add(backSoilLayer);
                figureGenerator.AddBackSoilLayer(backSoilLayer);
            }
            // かご配置
            EnLayer enLayer3 = new EnLayer("かご配置");
            enPartialView.Add(enLayer3);
            // Manual placement draws the kago layout, plus an existing-blocks layer for a Free
            // wall; otherwise the wall quadrangle goes into the same layer.
            if (this._applicationData.Value.KagoMethod == KagoMethodType.Manual)
            {
                figureGenerator.AddKagoLayoutLayer(enLayer3);
                if (this._applicationData.Value.RetainingWall == RetainingWallType.Free)
                {
                    // 既設ブロック
                    EnLayer enLayer31 = new EnLayer("既設ブロック");
                    enPartialView.Add(enLayer31);
                    figureGenerator.AddExistingBlocksLayer(enLayer31);
                }
            }
            else
            {
                figureGenerator.AddWallQuadrangleLayer(enLayer3);
            }
            // 水位
            EnLayer enLayer4 = new EnLayer("水位");
            enPartialView.Add(enLayer4);
            figureGenerator.AddWaterLayer(enLayer4);
            // 土圧作用位置
            EnLayer enLayer6 = new EnLayer("土圧作用位置");
            enPartialView.Add(enLayer6);
            figureGenerator.AddEarthPressureAtRow(enLayer6, _rowIndex, _omegaIndex);
        }

        /// <summary>
        /// 出力対象PartialViewを取得します。
        /// </summary>
        /// <returns></returns>
        protected override IEnPartialView GetTargetPartialView()
        {
            // Fitting uses PaperView's own paper matrix, not the matrix of the partial view that
            // AddEntities adds under it.
            return this.Renderer.PaperView;
        }
        
        /// <summary>
        /// スクリーン描画エリアに対する水平方向配置を取得します。
        /// </summary>
        /// <returns></returns>
        protected override StringAlignment getHorizontalAlignOnScreenArea()
        {
            return StringAlignment.Near;
        }

        /// <summary>
        /// メイン図面に対する水平方向配置を取得します。
        /// </summary>
        /// <returns></returns>
        protected override StringAlignment getHorizontalAlignOnMainViewArea()
        {
            return StringAlignment.Near;
        }

        /// <summary>
        /// スクリーン描画エリアに対する垂直方向配置を取得します。
        /// </summary>
        /// <returns></returns>
        protected override StringAlignment getVerticalAlignOnScreenArea()
        {
            // Screen alignment is Near horizontally and Far vertically, and paper alignment is
            // Near/Near at location (0, 0). Fitting to the getDrawingScreenRectangle area
            // therefore puts the paper origin at (80, 110 + 220) = (80, 330), the bottom-left
            // corner.
            return StringAlignment.Far;
        }

        /// <summary>
        /// メイン図面に対する垂直方向配置を取得します。
        /// </summary>
        /// <returns></returns>
        protected override StringAlignment getVerticalAlignOnMainViewArea()
        {
            return StringAlignment.Near;
        }

        /// <summary>
        /// メイン図面の配置位置を取得します。
        /// </summary>
        /// <returns></returns>
        protected override Vector getMainViewAreaLocation()
        {
            return new Vector(0, 0);
        }

        /// <summary>
        /// 図面の局地エリアサイズを取得します。
        /// </summary>
        /// <returns></returns>
        private Dorlevel.Geometry.SizeD getDrawingLocalAreaSize()
        {
            // A second generator is built only to measure the local area size; it is not added to
            // any view.
            var figureGenerator = new FigureGenerator(this._applicationData, this._resultData, this._fileData, ProductInfo.GetInputFlowOrder, true)
            {
                IsLargeBackSoil = true,
            };
            figureGenerator.SetDimensionLineTextPosition(true);
            return figureGenerator.GetDrawingLocalAreaSize();
        }

        /// <summary>
        /// 図面ワールドエリアサイズを取得します。
        /// </summary>
        /// <returns></returns>
        protected override Dorlevel.Geometry.SizeD getDrawingWorldAreaSize()
        {
            // The same 430×220 size as the screen rectangle that the margins leave.
            return new Dorlevel.Geometry.SizeD(430, 220);
        }

        /// <summary>
        /// 描画領域(スクリーン位置)を計算します
        /// </summary>
        /// <returns></returns>
        protected override Rectangle getDrawingScreenRectangle()
        {
            // Yields X 80, Y 110, width 590 − 80 − 80 = 430 and height 400 − 110 − 70 = 220.
            return new Rectangle(ImageMarginLeft, ImageMarginTop, this.OutputImage.Width - ImageMarginLeft - ImageMarginRight, this.OutputImage.Height - ImageMarginTop - ImageMarginBottom);
        }
    }
}
