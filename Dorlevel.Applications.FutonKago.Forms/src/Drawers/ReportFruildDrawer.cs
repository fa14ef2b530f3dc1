/*
 * Renders a report figure into a fixed 580 by 270 bitmap with a white background. The constructor
 * wraps the three shared data objects and binds an ImageRenderer to that bitmap. AddEntities later
 * fills the renderer's paper view with layers built by one FigureGenerator. Its scale fits the
 * local extent of the model (GetRightSideX by GetBlockHeight) into a 255 by 210 world area, which
 * is also the size of the screen rectangle left after the margins. The overrides give
 * DrawingDirectorBase its target view, text alignments, a zero main-view location and those areas.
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
    public class ReportFruildDrawer : DrawingDirectorBase, IReportDrawingDirector
    {
        #region 定数

        // 間詰伸縮代の幅
        const int FrontWaterWidth = 80;

        // 画像サイズ
        const int ImageWidth = 580;
        const int ImageHeight = 270;

        // 画像マージン
        const int ImageMarginTop = 10;

        // 寸法線マージン
        const int ImageMarginBottom = 50;

        // 寸法線マージン
        const int ImageMarginLeft = 180;

        // 寸法線マージン
        const int ImageMarginRight = 145;

        #endregion

        #region フィールド

        /// <summary>
        /// Set only in the constructor and read through Value when AddEntities and
        /// getDrawingLocalAreaSize run.
        /// </summary>
        SharedObject<FutonKagoApplicationData> _applicationData;
        SharedObject<FutonKagoApplicationResultData> _resultData;
        SharedObject<Dorlevel.Applications.FutonKago.Files.ApplicationFileData> _fileData;

        #endregion

        #region プロパティ

        /// <summary>
        /// DrawForm で描画した Bitmap を取得します。
        /// </summary>
        public System.Drawing.Image OutputImage { get; set; }

        #endregion
        
        /// <summary>
        /// 新しいインスタンスを初期化します。
        /// </summary>
        public ReportFruildDrawer(SharedObject<FutonKagoApplicationData> applicationData, SharedObject<FutonKagoApplicationResultData> resultData, SharedObject<Dorlevel.Applications.FutonKago.Files.ApplicationFileData> fileData)
            : base(new SharedObject<Rectangle>(), new SharedObject<Rectangle>(), new SharedObject<Rectangle>())
        {
            // Each argument is wrapped in a new SharedObject instead of being stored as passed,
            // and the base receives three fresh, empty rectangle holders.
            _applicationData = new SharedObject<FutonKagoApplicationData>(applicationData);
            _resultData = new SharedObject<FutonKagoApplicationResultData>(resultData);
            _fileData = new SharedObject<Dorlevel.Applications.FutonKago.Files.ApplicationFileData>(fileData);

            // DrawForm が完成しないと描画先の領域は決まらないため、ここで位置を指定しています。
            OutputImage = new Bitmap(ImageWidth, ImageHeight);
            // The renderer is bound to OutputImage, so rendering lands in that bitmap, and
            // getDrawingScreenRectangle takes its size from the same image.
            this.Renderer = new ImageRenderer(OutputImage);
            this.Renderer.BackColor = Color.White;
        }

        /// <summary>
        /// Builds the figure in a fixed order: the fit scale, the generator settings, one scaled
        /// partial view, and then the layers. Each call adds another partial view to
        /// Renderer.PaperView rather than replacing the previous one.
        /// </summary>
        public override void AddEntities()
        {
            // 図面のスケールを計算する。そのため土木モデルと描画情報を作成しておく
            var calc = new KagoDrawingTools(_applicationData.Value, _resultData.Value);

            var lSize = this.getDrawingLocalAreaSize();
            var wSize = this.getDrawingWorldAreaSize();
            // One uniform scale, taken from the tighter axis. For example, a local size of 5.1 by
            // 3 gives 255 / 5.1 = 50 and 210 / 3 = 70, so 50 is used and the height keeps spare
            // room.
            var paperScale = Math.Min(wSize.Width / lSize.Width, wSize.Height / lSize.Height);

            // 新たにスケールを定義する
            var mainViewScreenScale = this.Renderer.ScreenMatrix.TransformWidth(1); 

            // 描画する CreateKagoPositionDrawingObject を作成する
            var figGen = new FigureGenerator(_applicationData, _resultData, _fileData, ProductInfo.GetInputFlowOrder, true);
            // Both scales are handed to the generator, and the other settings are fixed numbers:
            // WaterLeftWidth is 70, both fluid line margins are ImageMarginTop (10), and the H2
            // dimension line margin is 10 + 60 = 70.
            figGen.ScreenScale = mainViewScreenScale;
            figGen.PaperScreen = paperScale;
            figGen.WaterLeftWidth = 70;
            figGen.FrontFruidLineMarginWidth = ImageMarginTop;
            figGen.BackFruidLineMarginWidth = ImageMarginTop;
            figGen.H2DimensionLineOriginBottomRight = true;
            figGen.H2DimensionLineMargin = ImageMarginTop + 60;

            // 地面より右は少し間をあける
            if (_applicationData.Value.ConsidersEarthPressure == false)
            {
                // Set only when earth pressure is not considered. With it on, GroundRightWidth
                // keeps whatever value the generator starts with.
                figGen.GroundRightWidth = 70;
            }

            figGen.SetDimensionLineTextPosition(true);

            // ここから実際の描画
            var paperView = new Drawing::EnPartialView();
            // The offset is the block's bottom-left point scaled by paperScale and negated, which
            // matches the Scale set next. If points are scaled before they are offset, that corner
            // lands at the view origin, so the two lines must change together.
            paperView.Matrix.Offset = new Vector(calc.GetBottomLeftOfBlock() * -paperScale);
            paperView.Matrix.Scale = new Vector(paperScale, paperScale);
            Renderer.PaperView.Add(paperView);

            // Each layer is created, attached to paperView and passed to one FigureGenerator
            // method that fills it.
            var groundShape = new Drawing::EnLayer("地面");
            paperView.Add(groundShape);
            figGen.AddGroundForReport(groundShape, true);

            // Front and back soil both go into this single layer.
            var frontBackSoilShape = new Drawing::EnLayer("背面土");
            figGen.AddFrontSoilLayer(frontBackSoilShape);
            paperView.Add(frontBackSoilShape);
            figGen.AddBackSoilLayer(frontBackSoilShape);

            var kagoArrangementShape = new Drawing::EnLayer("かご配置");
            paperView.Add(kagoArrangementShape);
            // Manual placement draws the kago layout and, for a Free retaining wall, an extra
            // existing-blocks layer. Any other method draws the wall quadrangle and never gets the
            // block layer.
            if (this._applicationData.Value.KagoMethod == KagoMethodType.Manual)
            {
                figGen.AddKagoLayoutLayer(kagoArrangementShape);

                if (_applicationData.Value.RetainingWall == RetainingWallType.Free)
                {
                    var blockMapShape = new Drawing::EnLayer("既設ブロック");
                    paperView.Add(blockMapShape);
                    figGen.AddExistingBlocksLayer(blockMapShape);
                }
            }
            else figGen.AddWallQuadrangleLayer(kagoArrangementShape);

            // Both earth-pressure flags must be true. If either is false, the cutting soil layer
            // is not created at all.
            if(_applicationData.Value.ConsidersEarthPressure && _applicationData.Value.ConsidersEarthPressureCutting)
            {
                var backSoilForCuttingShape = new Drawing::EnLayer("背面土（切土部土圧）");
                paperView.Add(backSoilForCuttingShape);
                figGen.AddBackSoilForCutting(backSoilForCuttingShape);
            }

            var waterLineShape = new Drawing::EnLayer("水位");
            paperView.Add(waterLineShape);
            figGen.AddWaterLayer(waterLineShape);

            var waterPressureShape = new Drawing::EnLayer("流体力");
            paperView.Add(waterPressureShape);
            figGen.AddFluidLayer(waterPressureShape);

            var waterDemensionLineShape = new Drawing::EnLayer("寸法線");
            paperView.Add(waterDemensionLineShape);
            figGen.AddFluidDimensionLineLayer(waterDemensionLineShape);
        }

        /// <summary>
        /// 描画先の領域を表す四角形を取得します。
        /// </summary>
        /// <returns>描画先の領域を表す四角形。</returns>
        protected override Drawing::IEnPartialView GetTargetPartialView()
        {
            // Returns the renderer's top-level paper view, the same container that AddEntities
            // adds its scaled partial view to.
            return Renderer.PaperView;
        }
        /// <summary>
        /// Text alignment handed to the base class: Far horizontally in both areas and vertically
        /// on the screen area, and Near vertically on the main view area.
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
        /// The main view area starts at the origin, and any shift comes from the partial view
        /// offset set in AddEntities.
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
            // Local extent for the scale fit. The width comes from GetRightSideX and the height
            // from GetBlockHeight, both read from a fresh KagoDrawingTools built on the current
            // data.
            var calc = new KagoDrawingTools(_applicationData.Value, _resultData.Value);

            return new SizeD(
                // 右側に突き出している部分もあるので、そこまでで計算
                calc.GetRightSideX(),
                calc.GetBlockHeight()
                );
        }

        /// <summary>
        /// These are literals equal to the 255 by 210 rectangle that getDrawingScreenRectangle
        /// produces, so any change to the image size or margins needs these numbers changed too.
        /// </summary>
        protected override SizeD getDrawingWorldAreaSize()
        {
            return new SizeD(255, 210);
        }

        /// <summary>
        /// The drawable rectangle inside the bitmap after the margins starts at (180, 10) and is
        /// 580 - 180 - 145 = 255 wide and 270 - 10 - 50 = 210 high.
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
