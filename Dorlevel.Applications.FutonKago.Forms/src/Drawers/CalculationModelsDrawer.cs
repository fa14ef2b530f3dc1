/*
 * Renders the calculation model as a 380×190 white bitmap for a report. The constructor creates
 * the bitmap and a renderer that draws into it. AddEntities measures the model's extent in drawing
 * units and compares it with the 280×120 pixel area left inside the margins, which gives one
 * uniform scale. It passes that scale and the renderer's screen scale to a FigureGenerator, which
 * fills named layers in a scaled partial view. The alignment and area overrides tell the base
 * class where that area lies (left 100, top 50) and how to anchor the figure inside it.
 */
using System;
using System.Drawing;

using Dorlevel.Drawing;
using Dorlevel.Drawing.Entities;
using Dorlevel.Drawing.Renderers;
using Dorlevel.Geometry;

using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Applications.FutonKago.Files;

namespace Dorlevel.Applications.FutonKago.Forms.Drawers
{
    /// <summary>
    /// モデル図を作図する機能クラス
    /// SubReport関連のもの
    /// </summary>
    public class CalculationModelsDrawer : DrawingDirectorBase, IReportDrawingDirector
    {
        /// <summary>
        /// Bitmap size in pixels. The world area size and the screen rectangle are both this size
        /// minus the margins, so changing it changes how large the fitted figure is drawn.
        /// ImageWidth is also handed to the generator as GroundRightWidth.
        /// </summary>
        private const int ImageWidth = 380;
        private const int ImageHeight = 190;

        // ヘッダー外しとく
        private const int ImageMarginTop = 50;

        /// <summary>
        /// The left, top and bottom margins are subtracted in getDrawingWorldAreaSize and
        /// getDrawingScreenRectangle. This leaves a 280×120 area whose corner is at (100, 50).
        /// </summary>
        private const int ImageMarginBottom = 20;
        private const int ImageMarginLeft = 100;
        private const int ImageMarginRight = 0;

        public Image OutputImage { get; }


        /// <summary>
        /// The base receives three new default rectangles rather than shared ones. Each incoming
        /// data object is wrapped in a new SharedObject before it is stored.
        /// </summary>
        public CalculationModelsDrawer(SharedObject<FutonKagoApplicationData> applicationData, SharedObject<FutonKagoApplicationResultData> resultData , SharedObject<ApplicationFileData> fileData ) : base(
            new SharedObject<Rectangle>( default( Rectangle ) ),
            new SharedObject<Rectangle>( default( Rectangle ) ),
            new SharedObject<Rectangle>( default( Rectangle ) ) )
        {
            _applicationData = new SharedObject<FutonKagoApplicationData>( applicationData );
            _resultData = new SharedObject<FutonKagoApplicationResultData>( resultData );
            _fileData = new SharedObject<ApplicationFileData>(fileData);

            this.OutputImage = new Bitmap(
                ImageWidth,
                ImageHeight
            );

            // The renderer draws directly into OutputImage, so once rendering has run the bitmap
            // holds the finished figure.
            this.Renderer = new Dorlevel.Drawing.Renderers.ImageRenderer(
                this.OutputImage
            );

            this.Renderer.BackColor = Color.White;
        }

        /// <summary>
        /// 描画情景下に描画対象図形を登録する処理
        /// </summary>
        public override void AddEntities()
        {
            // localSize is the model's extent in drawing units; worldSize is the pixel area
            // available to draw in.
            var localSize = getDrawingLocalAreaSize();
            var worldSize = this.getDrawingWorldAreaSize();

            // Taking the smaller ratio makes the model fit in both directions. For example, a
            // local size of 10×8 against 280×120 gives min(28, 15) = 15, so the height sets the
            // scale.
            double paperScreen = Math.Min( worldSize.Width / localSize.Width, worldSize.Height / localSize.Height );

            // 変換率からの、変換幅の取得（変換IFを持つものが要求）
            double screenScale = Renderer.ScreenMatrix.TransformWidth( 1 );

            // The generator divides its pixel offsets by ScreenScale and PaperScreen to get
            // drawing units. WaterLeftWidth sets how far left the water edge lies, and
            // GroundRightWidth how far right of the structure the ground extends.
            var generator = new FigureGenerator( _applicationData, _resultData , _fileData, null, false ) {
                ScreenScale = screenScale,
                PaperScreen = paperScreen,
                WaterLeftWidth = 200,
                GroundRightWidth = ImageWidth,
            };
            generator.SetDimensionLineTextPosition( false );

            // Every generated layer is added to this view, so the paperScreen scale applies to all
            // of them.
            var view = new EnPartialView();

            // 列倍率に対応した高さのレイアウトをするために
            view.Matrix.Scale = new Vector( paperScreen, paperScreen );

            this.Renderer.PaperView.Add( view );

            // 地形表示用
            {
                // The ground layer goes on PaperView directly, outside the scaled view, so its
                // fixed 760×380 size is not multiplied by paperScreen.
                var layer = new EnLayer( "Ground" );
                this.Renderer.PaperView.Add( layer );

                var drawer = new GroundDrawer( new SizeD( 760, 380 ) );
                drawer.AddEntities( layer );
            }

            // The back soil, water pressure and fluid layers are added only when their flags are
            // set; the layout and water level layers are always added.
            if ( this._applicationData.Value.ConsidersEarthPressure ) {
                var layer = new EnLayer( "背面土" );
                view.Add( layer );

                generator.AddBackSoilLayer( layer );
            }

            {
                var layer = new EnLayer( "かご配置" );
                view.Add( layer );

                // With the manual kago method the individual layout is drawn; every other method
                // draws the wall quadrangle instead.
                if ( this._applicationData.Value.KagoMethod == KagoMethodType.Manual ) {
                    generator.AddKagoLayoutLayer( layer );
                }
                else {
                    generator.AddWallQuadrangleLayer( layer );
                }
            }

            {
                var layer = new EnLayer( "水位" );
                view.Add( layer );

                generator.AddWaterLayer( layer );
            }

            if ( this._applicationData.Value.ConsidersWaterPressure ) {
                var layer = new EnLayer( "水圧" );
                view.Add( layer );

                generator.AddWaterPressureLayer( layer );
            }

            if ( this._applicationData.Value.ConsidersFruid ) {
                var layer = new EnLayer( "流体力" );
                view.Add( layer );

                generator.AddFluidLayer( layer );
            }
        }

        protected override IEnPartialView GetTargetPartialView()
        {
            return this.Renderer.PaperView;
        }

        // 対象図面の部分ビューの基準座標位置と図を配置する画面領域の配置基準に使う配置位置のズレを配置する値を設定する。
        #region
        /// <summary>
        /// 画面領域に表示する場合の描画対象図形の配置位置を表す横方向の値を返す。
        /// </summary>
        /// <returns></returns>
        protected override StringAlignment getHorizontalAlignOnScreenArea()
        {
            // The figure is anchored Far on both axes of the screen area, and Far horizontally and
            // Near vertically inside the main view.
            return StringAlignment.Far;
        }

        /// <summary>
        /// 画面領域に表示する場合の描画対象図形の配置位置を表す縦方向の値を返す。
        /// </summary>
        /// <returns></returns>
        protected override StringAlignment getVerticalAlignOnScreenArea()
        {
            return StringAlignment.Far;
        }

        /// <summary>
        /// メインビューの対象矩形内に配置する場合の描画対象図形の配置位置を表す横方向の値を返す。
        /// </summary>
        /// <returns></returns>
        protected override StringAlignment getHorizontalAlignOnMainViewArea()
        {
            return StringAlignment.Far;
        }

        /// <summary>
        /// メインビューの対象矩形内に配置する場合の描画対象図形の配置位置を表す縦方向の値を返す。
        /// </summary>
        /// <returns></returns>
        protected override StringAlignment getVerticalAlignOnMainViewArea()
        {
            return StringAlignment.Near;
        }



        /// <summary>
        /// メインビューの対象矩形内の配置基準位置を返す。
        /// 部分ビューの基準座標をこの返り値の位置に設定する。
        /// </summary>
        /// <returns></returns>
        protected override Vector getMainViewAreaLocation()
        {
            // The partial view's base coordinate is placed at the origin of the main view.
            return new Vector( 0, 0 );
        }

        private SharedObject<FutonKagoApplicationData> _applicationData;
        private SharedObject<FutonKagoApplicationResultData> _resultData;
        private SharedObject<ApplicationFileData> _fileData;


        

        private SizeD getDrawingLocalAreaSize()
        {
            // The tools supply the block's top-right corner, which is where the extent measurement
            // starts.
            var tools = new KagoDrawingTools( this._applicationData.Value, this._resultData.Value );

            var data = this._applicationData.Value;
            
            // The extent is built by stepping outward from that corner: the top width Bt, then a
            // slope of height H0 with a run of H0·N2, then a further horizontal span. For example,
            // corner (3,2) with Bt 1, H0 2, N2 1.5, L1 2, H1 1 and no L2 gives (3+1+3+2+1, 2+2) =
            // (10, 4).
            var localPointA = tools.GetTopRightOfBlock();
            localPointA += new Dorlevel.Geometry.Vector( data.Bt, 0 );
            localPointA += new Dorlevel.Geometry.Vector( data.H0 * data.N2, data.H0 );

            // L2 is used only when it is considered and is at least L1; otherwise the span is L1 +
            // H1.
            if (this._applicationData.Value.ConsidersL2 && this._applicationData.Value.L1 <= this._applicationData.Value.L2) {
                localPointA += new Dorlevel.Geometry.Vector( data.L2, 0 );
            }
            else {
                // 土嚢の天端から盛土上面までの距離が狭いとき、
                // 転落防止柵が下になり描ききれないので考慮
                localPointA += new Dorlevel.Geometry.Vector( this._applicationData.Value.L1 + data.H1, 0 );
            }

            // The point's coordinates become the size, so the model is measured as spanning from
            // the origin to this point.
            return new SizeD( localPointA.X, localPointA.Y );
        }

        protected override SizeD getDrawingWorldAreaSize()
        {
            // 380−100 by 190−50−20, which is 280×120 pixels.
            return new SizeD( ImageWidth - ImageMarginLeft, ImageHeight - ImageMarginTop - ImageMarginBottom );
        }

        /// <summary>
        /// The rectangle is taken from the actual bitmap size rather than the constants; for this
        /// bitmap it is 280×120 at (100, 50).
        /// </summary>
        protected override Rectangle getDrawingScreenRectangle()
        {
            // 無限ループになるぐらいなら、ここもImageサイズ操作にしよう

            return new Rectangle(
                ImageMarginLeft,
                ImageMarginTop,
                this.OutputImage.Width - ImageMarginLeft,
                this.OutputImage.Height - ImageMarginTop - ImageMarginBottom
            );
        }
        #endregion
    }
}
