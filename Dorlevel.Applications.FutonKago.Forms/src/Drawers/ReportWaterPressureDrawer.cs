/*
 * Renders the water pressure report figure into a 580 by 270 white bitmap that an ImageRenderer is
 * bound to in the constructor. AddEntities fits a local size into a 410 by 180 world area, which
 * is also the screen rectangle left after the margins. The local width comes from the generator's
 * water pressure drawing width, and the height is the larger of Hd + Df and, with
 * ConsidersBackWater, H2. GetWaterPressureDrawingLeft drives three values: the left water width,
 * the ground width when earth pressure is off, and the horizontal offset of the scaled partial
 * view. Layers follow for ground, back soil, kago arrangement, optional cutting soil, water level,
 * water pressure and dimension lines.
 */
using Drawing = Dorlevel.Drawing.Entities;
using System.Drawing;
using Math = System.Math;
using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Drawing.Matrix;
using Dorlevel.Drawing.Renderers;
using Dorlevel.Geometry;

namespace Dorlevel.Applications.FutonKago.Forms.Drawers
{
    /// <summary>
    /// 図面の描画処理を行うクラスを定義します。
    /// </summary>
    public class ReportWaterPressureDrawer : DrawingDirectorBase, IReportDrawingDirector
    {
        public const int DimensionLineWidth = 20;
        public const int FrontDimensionLineMargin = 20;
        public const int BackDimensionLineMargin = 20;


        #region 定数

        // 画像サイズ
        const int ImageWidth = 580;
        const int ImageHeight = 270;

        // 画像マージン
        const int ImageMarginTop = 20;

        // 寸法線マージン
        const int ImageMarginBottom = 70;

        // 寸法線マージン
        const int ImageMarginLeft = 90;

        // 寸法線マージン
        const int ImageMarginRight = 80;

        #endregion

        #region フィールド

        /// <summary>
        /// Set only in the constructor and read through Value each time AddEntities or
        /// getDrawingLocalAreaSize runs.
        /// </summary>
        SharedObject<FutonKagoApplicationData> _applicationData;
        SharedObject<FutonKagoApplicationResultData> _resultData;
        SharedObject<Dorlevel.Applications.FutonKago.Files.ApplicationFileData> _fileData;

        #endregion

        #region プロパティ

        /// <summary>
        /// DrawForm で描画した Bitmap を取得します。
        /// </summary>
        public System.Drawing.Image OutputImage { get; }

        #endregion

        /// <summary>
        /// Wraps each shared argument in a new SharedObject and gives the base three empty
        /// rectangle holders. It then binds a white-background renderer to a new bitmap.
        /// OutputImage is get-only, so it stays the bitmap the renderer draws into.
        /// </summary>
        public ReportWaterPressureDrawer(SharedObject<FutonKagoApplicationData> applicationData, SharedObject<FutonKagoApplicationResultData> resultData, SharedObject<Dorlevel.Applications.FutonKago.Files.ApplicationFileData> fileData)
            : base(new SharedObject<Rectangle>(), new SharedObject<Rectangle>(), new SharedObject<Rectangle>())
        {
            _applicationData = new SharedObject<FutonKagoApplicationData>(applicationData);
            _resultData = new SharedObject<FutonKagoApplicationResultData>(resultData);
            _fileData = new SharedObject<Dorlevel.Applications.FutonKago.Files.ApplicationFileData>(fileData);

            // DrawForm が完成しないと描画先の領域は決まらないため、ここで位置を指定しています。
            OutputImage = new Bitmap(ImageWidth, ImageHeight);
            this.Renderer = new ImageRenderer(OutputImage);
            this.Renderer.BackColor = Color.White;
        }

        /// <summary>
        /// Each call adds another scaled partial view to Renderer.PaperView and fills it with
        /// layers from one FigureGenerator.
        /// </summary>
        public override void AddEntities()
        {
            var productData = this._applicationData.Value;
            
            // The fit picks the tighter axis. For example, a drawing width of 8.2 and a height of
            // 3 give 410 / 8.2 = 50 and 180 / 3 = 60, so paperScale becomes 50.
            var lSize = this.getDrawingLocalAreaSize();
            var wSize = this.getDrawingWorldAreaSize();

            // ここから実際の描画
            //  paperScale は実寸でスクリーンを表す比率
            //  mainViewScreenScale は 表示しているスクリーンでの寸法で、基本は「1」
            var paperScale = Math.Min(wSize.Width / lSize.Width, wSize.Height / lSize.Height);
            // Transforms a width of 1 through the renderer's screen matrix and passes the result
            // on as the generator's ScreenScale.
            var mainViewScreenScale = this.Renderer.ScreenMatrix.TransformWidth(1);

            // 描画する CreateKagoPositionDrawingObject を作成する
            var figureGenerator = new FigureGenerator(_applicationData, _resultData, _fileData, ProductInfo.GetInputFlowOrder, true);
            figureGenerator.ScreenScale = mainViewScreenScale;
            figureGenerator.PaperScreen = paperScale;
            // The left water width is the scaled distance that the drawing extends left of zero,
            // plus 10. With GetWaterPressureDrawingLeft at -1.2 and a scale of 50, that is (int)60
            // + 10 = 70, and the cast truncates toward zero.
            figureGenerator.WaterLeftWidth = (int)(-figureGenerator.GetWaterPressureDrawingLeft() * paperScale) + 10; // 10はマージン
            figureGenerator.SetDimensionLineTextPosition(true);

            // 地面は必要な大きさまで拡大する
            if (productData.ConsidersEarthPressure == false)
            {
                // With a water shield the ground reaches H2 to the right; otherwise it reaches the
                // same distance as the left extent. For example, H2 = 4 at a scale of 50 gives 200
                // + 10 = 210. With earth pressure on, this value is not set here.
                figureGenerator.GroundRightWidth = (int)((productData.ConsidersWaterShield ? productData.H2 : -figureGenerator.GetWaterPressureDrawingLeft()) * paperScale) + 10;
            }

            var paperView = new Drawing::EnPartialView();
            paperView.Matrix.Scale = new Vector(paperScale, paperScale);
            // Only x is shifted, by the negated left extent times the scale, so a left edge at
            // -1.2 moves right by 60. The y offset stays 0.
            paperView.Matrix.Offset = new Vector(-figureGenerator.GetWaterPressureDrawingLeft() * paperScale, 0);
            Renderer.PaperView.Add(paperView);

            var groundShape = new Drawing::EnLayer("地面");
            paperView.Add(groundShape);
            figureGenerator.AddGroundForReport(groundShape, true);


            // Only back soil goes into this layer, and no front soil is drawn.
            var frontBackSoilShape = new Drawing::EnLayer("背面土");
            paperView.Add(frontBackSoilShape);
            figureGenerator.AddBackSoilLayer(frontBackSoilShape);

            var kagoArrangementShape = new Drawing::EnLayer("かご配置");
            paperView.Add(kagoArrangementShape);
            // Manual placement draws the kago layout and every other method draws the wall
            // quadrangle. No existing-blocks layer is added in either case.
            if (this._applicationData.Value.KagoMethod == KagoMethodType.Manual) figureGenerator.AddKagoLayoutLayer(kagoArrangementShape);
            else figureGenerator.AddWallQuadrangleLayer(kagoArrangementShape);

            // Both earth-pressure flags must be true for the cutting soil layer to exist.
            if (_applicationData.Value.ConsidersEarthPressure && _applicationData.Value.ConsidersEarthPressureCutting)
            {
                var backSoilForCuttingShape = new Drawing::EnLayer("背面土（切土部土圧）");
                paperView.Add(backSoilForCuttingShape);
                figureGenerator.AddBackSoilForCutting(backSoilForCuttingShape);
            }

            var waterLineShape = new Drawing::EnLayer("水位");
            paperView.Add(waterLineShape);
            figureGenerator.AddWaterLayer(waterLineShape);

            var waterPressureShape = new Drawing::EnLayer("水圧");
            paperView.Add(waterPressureShape);
            figureGenerator.AddWaterPressureLayer(waterPressureShape);

            var waterDemensionLineShape = new Drawing::EnLayer("寸法線");
            paperView.Add(waterDemensionLineShape);
            figureGenerator.AddWaterPressureDimensionLineLayer(waterDemensionLineShape);

        }

        /// <summary>
        /// 描画先の領域を表す四角形を取得します。
        /// </summary>
        /// <returns>描画先の領域を表す四角形。</returns>
        protected override Drawing::IEnPartialView GetTargetPartialView()
        {
            // Returns the renderer's top-level paper view, the container that AddEntities adds its
            // partial view to.
            return Renderer.PaperView;
        }

        /// <summary>
        /// Far horizontally in both areas and vertically on the screen area, and Near vertically on
        /// the main view area.
        /// </summary>
        protected override System.Drawing.StringAlignment getHorizontalAlignOnScreenArea()
        {
            return StringAlignment.Far;
        }

        protected override System.Drawing.StringAlignment getHorizontalAlignOnMainViewArea()
        {
            return StringAlignment.Far;
        }

        protected override System.Drawing.StringAlignment getVerticalAlignOnScreenArea()
        {
            return StringAlignment.Far;
        }

        protected override System.Drawing.StringAlignment getVerticalAlignOnMainViewArea()
        {
            return StringAlignment.Near;
        }


        /// <summary>
        /// The main view area starts at the origin, and the positioning comes from the partial view
        /// offset.
        /// </summary>
        protected override Vector getMainViewAreaLocation()
        {
            return new Vector(0, 0);
        }
        /// <summary>
        /// MainViewのワールド素座標系（はみ出した図形を含む矩形領域を取得。）
        /// </summary>
        /// <returns></returns>
        private SizeD getDrawingLocalAreaSize()
        {
            // Builds a fresh FigureGenerator on the current data, whose
            // GetWaterPressureDrawingWidth supplies the local width.
            var calc = new KagoDrawingTools(_applicationData.Value, _resultData.Value);
            var figGen = new FigureGenerator(_applicationData, _resultData, _fileData, ProductInfo.GetInputFlowOrder, true);

            // The height is Hd + Df, raised to H2 only when ConsidersBackWater is set and H2 is
            // larger. For example, Hd = 3, Df = 0.5 and H2 = 4 give 4 with back water and 3.5
            // without it.
            var height = Math.Max(_applicationData.Value.Hd + _applicationData.Value.Df, _applicationData.Value.ConsidersBackWater ? _applicationData.Value.H2 : 0);
            return new SizeD(
                // 右側に突き出している部分もあるので、そこまでで計算
                figGen.GetWaterPressureDrawingWidth(),
                height
                );
        }

        /// <summary>
        /// These are literals equal to the 410 by 180 rectangle from getDrawingScreenRectangle, so
        /// they must follow any change to the image size or margins.
        /// </summary>
        protected override SizeD getDrawingWorldAreaSize()
        {
            return new SizeD(410, 180);
        }

        /// <summary>
        /// Starts at (90, 20) and is 580 - 90 - 80 = 410 wide and 270 - 20 - 70 = 180 high.
        /// </summary>
        protected override System.Drawing.Rectangle getDrawingScreenRectangle()
        {
            return new System.Drawing.Rectangle(
                ImageMarginLeft,
                ImageMarginTop,
                OutputImage.Width - ImageMarginLeft - ImageMarginRight,
                OutputImage.Height - ImageMarginTop - ImageMarginBottom);
        }
    }
}
