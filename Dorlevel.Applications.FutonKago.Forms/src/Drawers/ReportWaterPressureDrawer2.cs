/*
 * Renders a second form of the water pressure report into a 580 by 270 white bitmap bound to an
 * ImageRenderer. AddEntities works out its own scale from the first row's water pressure results
 * rather than from the local and world area overrides. Its width is the span between the third
 * vertices of the front and back horizontal polygons, and its height is the larger of Hd + Df and,
 * with back water, H2, fitted into 410 by 180. It shifts the renderer's top-level view by the
 * image height and offsets a scaled partial view by the front x and the block's bottom-left x. It
 * then fills layers from a FigureGenerator, using the second variants of the water pressure and
 * dimension line methods.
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
    public class ReportWaterPressureDrawer2 : DrawingDirectorBase, IReportDrawingDirector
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
        /// Set only in the constructor and read through Value by AddEntities and
        /// getDrawingLocalAreaSize.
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
        /// Wraps each shared argument in a new SharedObject, gives the base three empty rectangle
        /// holders, and binds a white-background renderer to a new get-only bitmap.
        /// </summary>
        public ReportWaterPressureDrawer2(SharedObject<FutonKagoApplicationData> applicationData, SharedObject<FutonKagoApplicationResultData> resultData, SharedObject<Dorlevel.Applications.FutonKago.Files.ApplicationFileData> fileData)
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
        /// The code below indexes row 0 of EachRow and vertex 2 of each horizontal polygon, so it
        /// expects at least one row and at least three vertices in both polygons.
        /// </summary>
        public override void AddEntities()
        {
            var productData = this._applicationData.Value;
            var resultData = this._resultData.Value;
            var calc = new KagoDrawingTools(productData, resultData);

            // 描画域
            var drawingArea = new System.Drawing.Size(410, 180);
            // 前面水平水圧の左端座標
            var frontX = resultData.EachRow[0].WaterPressure.FrontHorizontalPolygon[2].X;
            // 水圧図の横幅
            var dW = resultData.EachRow[0].WaterPressure.BackHorizontalPolygon[2].X - frontX;
            // Same height rule as getDrawingLocalAreaSize: Hd + Df, raised to H2 only when
            // ConsidersBackWater is on and H2 is larger.
            var dH = Math.Max(_applicationData.Value.Hd + _applicationData.Value.Df, _applicationData.Value.ConsidersBackWater ? _applicationData.Value.H2 : 0);
            // Fits dW and dH into the 410 by 180 area with one scale. For example, dW = 8.2 and dH
            // = 3 give 50 and 60, so the scale is 50. This value, not the base class's area sizes,
            // sets every length below.
            var scale = Math.Min(drawingArea.Width / dW, drawingArea.Height / dH);

            // Transforms a width of 1 through the renderer's screen matrix and hands the result on
            // as the generator's ScreenScale.
            var mainViewScreenScale = this.Renderer.ScreenMatrix.TransformWidth(1);

            // 描画原点を左上にもってくる
            Renderer.PaperView.Matrix.Offset = new Vector(0, -ImageHeight);

            // The top-level view has already been shifted by -ImageHeight (-270) in y, and this
            // partial view is added to it with the fitted scale and an x-only shift.
            var paperView = new Drawing::EnPartialView();
            paperView.Matrix.Scale = new Vector(scale, scale);
            // The x shift removes both the front polygon's x and the block's bottom-left x. With
            // frontX = -1.5, a bottom-left x of 0.5 and a scale of 40, the offset is (1.5 - 0.5) *
            // 40 = 40.
            paperView.Matrix.Offset = new Vector((-frontX - calc.GetBottomLeftOfBlock().X) * scale, 0); // - ブロック基礎位置
            Renderer.PaperView.Add(paperView);

            // 描画する CreateKagoPositionDrawingObject を作成する
            var figGen = new FigureGenerator(_applicationData, _resultData, _fileData, ProductInfo.GetInputFlowOrder, true);
            figGen.ScreenScale = mainViewScreenScale;
            figGen.PaperScreen = scale;
            // Uses the scale computed above: the distance the drawing extends left of zero,
            // scaled, truncated by the cast, plus 10.
            figGen.WaterLeftWidth = (int)(-figGen.GetWaterPressureDrawingLeft() * scale) + 10; // 10はマージン
            figGen.SetDimensionLineTextPosition(true);

            // 地面は必要な大きさまで拡大する
            if (productData.ConsidersEarthPressure == false)
            {
                // Only applies when earth pressure is off. The value is H2 with a water shield,
                // otherwise the left extent, then scaled, truncated and increased by 10.
                figGen.GroundRightWidth = (int)((productData.ConsidersWaterShield ? productData.H2 : -figGen.GetWaterPressureDrawingLeft()) * scale) + 10;
            }

            var groundShape = new Drawing::EnLayer("地面");
            paperView.Add(groundShape);
            figGen.AddGroundForReport(groundShape, true);


            // Front and back soil share this single layer.
            var frontBackSoilShape = new Drawing::EnLayer("背面土");
            figGen.AddFrontSoilLayer(frontBackSoilShape);
            paperView.Add(frontBackSoilShape);
            figGen.AddBackSoilLayer(frontBackSoilShape);

            // Existing blocks are drawn for a Free retaining wall whatever the kago method is, and
            // their layer is attached before the kago arrangement layer.
            if (_applicationData.Value.RetainingWall == RetainingWallType.Free)
            {
                var blockMapShape = new Drawing::EnLayer("既設ブロック");
                paperView.Add(blockMapShape);
                figGen.AddExistingBlocksLayer(blockMapShape);
            }


            var kagoArrangementShape = new Drawing::EnLayer("かご配置");
            paperView.Add(kagoArrangementShape);
            // Manual placement gives the kago layout, and any other method gives the wall
            // quadrangle.
            if (this._applicationData.Value.KagoMethod == KagoMethodType.Manual) figGen.AddKagoLayoutLayer(kagoArrangementShape);
            else figGen.AddWallQuadrangleLayer(kagoArrangementShape);

            // Both earth-pressure flags must be true for the cutting soil layer to exist.
            if (_applicationData.Value.ConsidersEarthPressure && _applicationData.Value.ConsidersEarthPressureCutting)
            {
                var backSoilForCuttingShape = new Drawing::EnLayer("背面土（切土部土圧）");
                paperView.Add(backSoilForCuttingShape);
                figGen.AddBackSoilForCutting(backSoilForCuttingShape);
            }

            var waterLineShape = new Drawing::EnLayer("水位");
            paperView.Add(waterLineShape);
            figGen.AddWaterLayer(waterLineShape);


            var waterPressureShape = new Drawing::EnLayer("水圧");
            paperView.Add(waterPressureShape);
            figGen.AddWaterPressureLayer2(waterPressureShape);

            var waterDemensionLineShape = new Drawing::EnLayer("寸法線");
            paperView.Add(waterDemensionLineShape);
            figGen.AddWaterPressureDimensionLineLayer2(waterDemensionLineShape);

        }

        /// <summary>
        /// 描画先の領域を表す四角形を取得します。
        /// </summary>
        /// <returns>描画先の領域を表す四角形。</returns>
        protected override Drawing::IEnPartialView GetTargetPartialView()
        {
            // Returns the renderer's top-level paper view, the one whose offset AddEntities sets
            // and to which it adds the partial view.
            return Renderer.PaperView;
        }

        /// <summary>
        /// Near horizontally in both areas, Far vertically on the screen area and Near vertically
        /// on the main view area.
        /// </summary>
        protected override System.Drawing.StringAlignment getHorizontalAlignOnScreenArea()
        {
            return StringAlignment.Near;
        }

        protected override System.Drawing.StringAlignment getHorizontalAlignOnMainViewArea()
        {
            return StringAlignment.Near;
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
        /// The main view area starts at the origin, and the offsets set in AddEntities do the
        /// positioning.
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
            // The width comes from a fresh FigureGenerator's GetWaterPressureDrawingWidth, and the
            // height follows the same rule as dH in AddEntities.
            var figGen = new FigureGenerator(_applicationData, _resultData, _fileData, ProductInfo.GetInputFlowOrder, true);

            var height = Math.Max(_applicationData.Value.Hd + _applicationData.Value.Df, _applicationData.Value.ConsidersBackWater ? _applicationData.Value.H2 : 0);
            return new SizeD(
                // 右側に突き出している部分もあるので、そこまでで計算
                figGen.GetWaterPressureDrawingWidth(),
                height
                );
        }

        /// <summary>
        /// These are literals equal to the screen rectangle size and to the drawingArea that
        /// AddEntities fits into.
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
