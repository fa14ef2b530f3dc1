/*
 * Draws the calculation-result cross section onto a fixed 590 by 350 white bitmap for a report.
 * The constructor keeps its own holders for the shared data and attaches an image renderer to the
 * bitmap. AddEntities measures the figure with one FigureGenerator, fits it into the world area at
 * one uniform scale, then has a second, identically configured generator fill layers inside a
 * single partial view. The retaining wall type, the kago method and the earth pressure and front
 * water flags choose which layers and dimension lines appear. The remaining overrides give the
 * base class the screen rectangle, the world area and the text alignments.
 */
using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Drawing;
using Dorlevel.Drawing.Entities;
using Dorlevel.Drawing.Renderers;
using Dorlevel.Geometry;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dorlevel.Applications.FutonKago.Forms.Drawers
{
    /// <summary>
    /// 計算結果画面帳票を描画するクラスです
    /// </summary>
    public class ReportCalculationProfileDrawer : DrawingDirectorBase, IReportDrawingDirector
    {
        /// <summary>
        /// The bitmap size is fixed; the world height of 185 returned later equals 350 - 110 - 55,
        /// the height of the screen rectangle.
        /// </summary>
        private const int ImageWidth = 590;
        private const int ImageHeight = 350;
        /// <summary>
        /// Without earth pressure the plot is 590 - 200 - 60 = 330 pixels wide; with it the right
        /// margin is replaced by 5, giving 385.
        /// </summary>
        private const int ImageMarginTop = 110;
        private const int ImageMarginBottom = 55;
        private const int ImageMarginLeft = 200;
        private const int ImageMarginRight = 60;
        private SharedObject<FutonKagoApplicationData> _applicationData;
        private SharedObject<FutonKagoApplicationResultData> _resultData;
        private SharedObject<Files.ApplicationFileData> _fileData;

        /// <summary>
        /// 画像を取得します
        /// </summary>
        public Image OutputImage { get; }

        /// <summary>
        /// コンストラクタです
        /// </summary>
        /// <param name="applicationData"></param>
        /// <param name="resultData"></param>
        public ReportCalculationProfileDrawer(SharedObject<FutonKagoApplicationData> applicationData, SharedObject<FutonKagoApplicationResultData> resultData, SharedObject<Files.ApplicationFileData> fileData)
            : base(new SharedObject<Rectangle>(), new SharedObject<Rectangle>(), new SharedObject<Rectangle>())
        {
            // Each shared object passed in is wrapped in a new holder, so this drawer and its
            // generators read the same underlying data.
            _applicationData = new SharedObject<FutonKagoApplicationData>(applicationData);
            _resultData = new SharedObject<FutonKagoApplicationResultData>(resultData);
            _fileData = new SharedObject<Files.ApplicationFileData>(fileData);

            // OutputImage must exist before any drawing call, because getDrawingScreenRectangle
            // reads its width and height.
            OutputImage = new Bitmap(ImageWidth, ImageHeight);
            Renderer = new ImageRenderer(OutputImage);
            Renderer.BackColor = Color.White;
        }

        /// <summary>
        /// 図をレンダラーに設定します
        /// </summary>
        public override void AddEntities()
        {
            // The tools are used here only for the block's bottom-left corner, which becomes the
            // drawing origin.
            KagoDrawingTools tools = new KagoDrawingTools(_applicationData.Value, _resultData.Value);
            var localAreaSize = getDrawingLocalAreaSize();
            var worldAreaSize = getDrawingWorldAreaSize();
            // One uniform scale, the smaller of the two ratios, makes the whole profile fit
            // without distortion.
            var paperScale = Math.Min(worldAreaSize.Width / localAreaSize.Width, worldAreaSize.Height / localAreaSize.Height);
            // screenScale is the width that one unit takes after the renderer's screen matrix,
            // handed to the generator with the paper scale.
            var screenScale = Renderer.ScreenMatrix.TransformWidth(1);
            // 図面枠を作成
            var generator = new FigureGenerator(_applicationData, _resultData, _fileData, ProductInfo.GetInputFlowOrder, true);
            // These settings are made before any layer is filled; WaterLeftWidth receives the
            // right margin of 60 even when the world area uses 5.
            generator.ScreenScale = screenScale;
            generator.PaperScreen = paperScale;
            generator.WaterLeftWidth = ImageMarginRight;
            // The same text-position setting is used when the extent is measured, so labels placed
            // here lie inside the measured size.
            generator.SetDimensionLineTextPosition(true);

            var paper = new EnPartialView();
            // Puts the block's bottom-left corner at the origin of the paper view after scaling.
            paper.Matrix.Offset = new Vector(tools.GetBottomLeftOfBlock() * -paperScale);
            paper.Matrix.Scale = new Vector(paperScale, paperScale);
            Renderer.PaperView.Add(paper);

            //---------背面土
            var backSoilLayer = new EnLayer("地面");
            paper.Add(backSoilLayer);
            // The ground layer is filled in its report form by passing true.
            generator.AddGroundForReport(backSoilLayer,true);

            // The front and back soil share one layer.
            var soilLayer = new EnLayer("背面土");
            paper.Add(soilLayer);
            generator.AddFrontSoilLayer(soilLayer);
            generator.AddBackSoilLayer(soilLayer);

            //---------既設ブロック
            if(_applicationData.Value.RetainingWall == RetainingWallType.Free)
            {
                // Existing blocks are drawn only for a Free retaining wall.
                var existingBlockLayer = new EnLayer("既設ブロック");
                paper.Add(existingBlockLayer);
                generator.AddExistingBlocksLayer(existingBlockLayer);
            }

            //---------法面統合（かご配置）
            var kagoLayer = new EnLayer("かご配置");
            paper.Add(kagoLayer);
            // Manual placement draws each kago from the layout; any other method draws the wall
            // quadrangle, and the dimension lines below follow the same choice.
            if (_applicationData.Value.KagoMethod == KagoMethodType.Manual)
            {
                generator.AddKagoLayoutLayer(kagoLayer);
            }
            else
            {
                generator.AddWallQuadrangleLayer(kagoLayer);
            }

            //---------背面土（切土系土圧）
            if (_applicationData.Value.ConsidersEarthPressure && _applicationData.Value.ConsidersEarthPressureCutting == true)
            {
                // The cutting back soil needs both earth pressure flags, the same condition as its
                // dimension lines further down.
                var cuttingSoilLayer = new EnLayer("背面土（切土部土圧）");
                paper.Add(cuttingSoilLayer);
                generator.AddBackSoilForCutting(cuttingSoilLayer);
            }

            //---------水位
            var waterLayer = new EnLayer("水位");
            // The water layer is always added, while its dimension lines appear only when front
            // water is considered.
            paper.Add(waterLayer);
            generator.AddWaterLayer(waterLayer);


            //---------寸法線
            var dimesionLineLayer = new EnLayer("寸法線");
            paper.Add(dimesionLineLayer);
            if (_applicationData.Value.KagoMethod == KagoMethodType.Manual)
            {
                generator.AddKagoLayoutDimensionLineLayer(dimesionLineLayer,true);
            }
            else
            {
                generator.AddWallQuadrangleDimensionLineLayer(dimesionLineLayer, true);
            }
            if(_applicationData.Value.ConsidersFrontWater)
            {
                generator.AddWaterDimensionLayer(dimesionLineLayer, true);
            }
            // Cutting dimension lines sit inside this check, so they never appear when earth
            // pressure is off even if the cutting flag is set.
            if (_applicationData.Value.ConsidersEarthPressure)
            {
                generator.AddBackSoilDimensionLineLayer(dimesionLineLayer, true);
                if (_applicationData.Value.ConsidersEarthPressureCutting == true)
                {
                    generator.AddBackSoilForCuttingDimensionLineLayer(dimesionLineLayer, true);
                }
            }


        }

        /// <summary>
        /// 本体座標系それ自体を保持するパーシャルビューを取得します
        /// </summary>
        protected override IEnPartialView GetTargetPartialView()
        {
            return this.Renderer.PaperView;
        }

        /// <summary>
        /// 画面上の描画オブジェクトの水平アライメント
        /// </summary>
        protected override StringAlignment getHorizontalAlignOnScreenArea()
        {
            // Horizontally the drawing is aligned to the far side on screen and in the main view;
            // vertically it is far on screen and near in the main view.
            return StringAlignment.Far;
        }

        /// <summary>
        /// 本体座標系の描画オブジェクトの水平アライメント
        /// </summary>
        protected override StringAlignment getHorizontalAlignOnMainViewArea()
        {
            return StringAlignment.Far;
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
        /// 描画対象とする領域の左下座標を取得します
        /// </summary>
        protected override Vector getMainViewAreaLocation()
        {
            // The main view area starts at the origin, the same point the paper offset moves the
            // block's bottom-left corner to.
            return new Vector(0, 0);
        }

        /// <summary>
        /// The returned extent, in the figure's own units, divides the world area to give
        /// paperScale; e.g. a world area of 330 by 185 and an extent of 20 by 8 give min(16.5,
        /// 23.125) = 16.5.
        /// </summary>
        private SizeD getDrawingLocalAreaSize()
        {
            // A separate generator set up in the same way measures the extent of the drawing, so
            // its size matches what AddEntities draws.
            FigureGenerator generator = new FigureGenerator(_applicationData, _resultData, _fileData, ProductInfo.GetInputFlowOrder, true);
            generator.SetDimensionLineTextPosition(true);
            return generator.GetDrawingLocalAreaSize();
        }

        /// <summary>
        /// 描画対象とする領域のサイズをミリメーター単位で取得します
        /// </summary>
        protected override SizeD getDrawingWorldAreaSize()
        {
            // With earth pressure on, the right margin drops to 5 pixels to make room for the back
            // soil; the height is fixed at 185.
            return new SizeD(ImageWidth - ImageMarginLeft - (_applicationData.Value.ConsidersEarthPressure ? 5 : ImageMarginRight), 185);
        }

        /// <summary>
        /// 描画対象とする画面上の領域を取得します
        /// </summary>
        protected override Rectangle getDrawingScreenRectangle()
        {
            // The right margin must match getDrawingWorldAreaSize so the screen and world areas
            // keep the same width.
            return new Rectangle(ImageMarginLeft, ImageMarginTop, OutputImage.Width - ImageMarginLeft - (_applicationData.Value.ConsidersEarthPressure ? 5 : ImageMarginRight), OutputImage.Height - ImageMarginTop - ImageMarginBottom);
        }
    }
}
