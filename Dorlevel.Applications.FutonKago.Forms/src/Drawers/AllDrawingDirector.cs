/*
 * Builds the whole-figure drawing: AddEntities reads the shared application, result and file data,
 * creates a FigureGenerator and a scaled partial view on Renderer.PaperView, and adds named layers
 * to that view one after another. Which layers appear depends on how far the current input step
 * has advanced in the input flow order, on the input mode, retaining wall type and basket method,
 * on ProductInfo display switches and on per-file visibility flags. The remaining overrides supply
 * DrawingDirectorBase with the target view, alignment settings, the block's bottom-left anchor,
 * the figure size and the screen rectangle. The size and the rectangle are computed with the same
 * KagoDrawingTools and FigureGenerator helpers that are used for drawing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Drawing.Figures.FigureFactory;
using Dorlevel.Drawing.Figures;
using Dorlevel.Geometry;
using EmF = Dorlevel.Geometry.EmbededFunctions;
using System.Drawing;
using Dorlevel.Drawing.Entities;
using FigG = Dorlevel.Applications.FutonKago.Forms.Drawers.FigureGenerator;
using Dorlevel.Applications.FutonKago.Files;
using GVec = Dorlevel.Geometry.Vector;
using Dorlevel.Drawing.Matrix;
using FGM = Dorlevel.Applications.FutonKago.Forms.Drawers.FigureGenerator;

namespace Dorlevel.Applications.FutonKago.Forms.Drawers
{
    /// <summary>
    /// 図全体を作図する作図ディレクター。
    /// </summary>
    public class AllDrawingDirector : DrawingDirectorBase
    {
        private const int MinMarginTop = 220;     // 図の上端から用紙枠までの最低値。
        private const int ImageMarginBottom = 80; // 図の下端から用紙枠までのマージン。
        private const int ImageMarginLeft = 20;   // 図の左端から用紙枠までのマージン。
        private const int ImageMarginRight = 20;  // 図の右端から用紙枠までのマージン。
        /// <summary>
        /// These are shared wrappers around the input data, the calculation results and the
        /// per-file state; every draw and size query reads their current Value.
        /// </summary>
        private SharedObject<FutonKagoApplicationData> _applicationData;
        private SharedObject<FutonKagoApplicationResultData> _resultData;
        private SharedObject<ApplicationFileData> _fileData;
        /// <summary>
        /// Returns the map from each input flow step to its order number. It is invoked again at
        /// every comparison, and a step counts as reached when its order is less than or equal to
        /// the current step's order.
        /// </summary>
        private Func<Dictionary<InputFlowType, int>> _getInputFlowOrder;
        private Func<IFixedMatrix2D> _getScreenMatrix;

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="drawingPanelClientRectangle"></param>
        /// <param name="flowsPanelClientRectangle"></param>
        /// <param name="childFormClientRectangle"></param>
        /// <param name="applicationData"></param>
        /// <param name="resultData"></param>
        /// <param name="fileData"></param>
        public AllDrawingDirector(SharedObject<Rectangle> drawingPanelClientRectangle
                            , SharedObject<Rectangle> flowsPanelClientRectangle
                            , SharedObject<Rectangle> childFormClientRectangle
                            , SharedObject<FutonKagoApplicationData> applicationData
                            , SharedObject<FutonKagoApplicationResultData> resultData
                            , SharedObject<ApplicationFileData> fileData
                            , Func<Dictionary<InputFlowType, int>> getInputFlowOrder
                            , Func<IFixedMatrix2D> getScreenMatrix) 
            : base(drawingPanelClientRectangle, flowsPanelClientRectangle, childFormClientRectangle)
        {
            // 基本データ。
            _applicationData = new SharedObject<FutonKagoApplicationData>(applicationData);
            // Like the application data above, the results and file data are wrapped in new
            // SharedObject instances built from the passed ones.
            _resultData = new SharedObject<FutonKagoApplicationResultData>(resultData);
            _fileData = new SharedObject<ApplicationFileData>(fileData);

            // Both delegates are stored as given and only called later, so order or matrix changes
            // made after construction are seen at call time.
            _getInputFlowOrder = getInputFlowOrder;
            _getScreenMatrix = getScreenMatrix;
        }

        /// <summary>
        /// 提供されているメソッドはなにもしません。
        /// </summary>
        /// <param name="pointOnPaper"></param>
        /// <param name="pointOnScreen"></param>
        /// <param name="viewSizeOnScreen"></param>
        /// <param name="viewSizeOnPaper"></param>
        /// <param name="horizontalAlignOnScreen"></param>
        /// <param name="verticalAlignOnScreen"></param>
        /// <param name="horizontalAlignOnPaper"></param>
        /// <param name="verticalAlignOnPaper"></param>
        public override void FitView(Vector pointOnPaper, Vector pointOnScreen, Size viewSizeOnScreen, SizeD viewSizeOnPaper
            , StringAlignment horizontalAlignOnScreen, StringAlignment verticalAlignOnScreen
            , StringAlignment horizontalAlignOnPaper, StringAlignment verticalAlignOnPaper)
        {
        }

        /// <summary>
        /// 再作図する。
        /// </summary>
        protected override void reMake(string objectName, object value)
        {
            // 作図する。
            AddEntities();
        }

        /// <summary>
        /// 図を作図する。
        /// </summary>
        public override void AddEntities()
        {
            // 基本データを取得する。
            var applicationData = _applicationData.Value;
            var resultData = _resultData.Value;
            // The current step is read from the file data and turned into its order number, and
            // every later step condition compares against this value; a current step missing from
            // the dictionary throws KeyNotFoundException.
            var currentOrder = _getInputFlowOrder()[_fileData.Value.CurrentInputFlowStep];

            // 描画側位置を図の大きさにあわせて、スケールを調整する。
            SizeD wsValue = getDrawingWorldAreaSize();
            SizeD lsValue = getDrawingLocalAreaSize();
            // getDrawingWorldAreaSize returns the local size unchanged, so both ratios are 1 for a
            // nonzero size (10 / 10). The next line sets scale to 1 in any case, and that value is
            // what the generator and the partial view receive.
            double scale = Math.Min(wsValue.Width / lsValue.Width, wsValue.Height / lsValue.Height);
            scale = 1;

            // FigureGenerator作成。
            var screenScale = Renderer.ScreenMatrix.TransformWidth(1);
            FigureGenerator g = new FigureGenerator(_applicationData, _resultData, _fileData, _getInputFlowOrder, false);
            g.ScreenScale = screenScale;
            g.PaperScreen = scale;
            // Dimension line text position is set the same way in getDrawingScreenRectangle, so
            // both generators are configured alike.
            g.SetDimensionLineTextPosition(false);

            // 部分ビューを作成する。
            EnPartialView partialView = new EnPartialView();
            // The partial view carries the uniform scale and receives every layer below. Layers
            // are added in drawing sequence, so each later layer follows the earlier ones in the
            // view.
            partialView.Matrix.Scale = new Vector(scale, scale);
            Renderer.PaperView.Add(partialView);

            // 地面。 ////////////////////////////////////////////////////////////////////
            EnLayer enLayer = new EnLayer("地面");
            partialView.Add(enLayer);
            // The ground layer is added in every mode and at every step, before any early return.
            g.AddGroundLayer(enLayer);

            // True while the current step's order is not past the Structure step's order; for
            // example, with Structure at 2 and the current step at 1 or 2, drawing stops after the
            // ground whenever the child form's client rectangle has zero width.
            if (_getInputFlowOrder()[InputFlowType.Structure] >= currentOrder)
            {
                // かご形状変更以降のステップだったら...
                if (_childFormClientRectangle.Value.Width == 0)
                {
                    // かご形状変更フォームが非表示だったら、現時点で描くものはここまで。
                    return;
                }
            }

            // 図の作図。 /////////////////////////////////////////////////////////////////
            if (applicationData.InputMode == InputMode.KagoPlacement)
            {
                // 既設ブロックを描く。
                enLayer = new EnLayer("既設ブロック");
                // In basket placement mode only the ground, the existing blocks and the back
                // border line are drawn, and the method returns before any soil, basket or
                // dimension layer is added.
                partialView.Add(enLayer);
                g.AddExistingBlocksLayer(enLayer);

                // かご任意配置モードの場合はかごを描く。
                enLayer = new EnLayer("かご任意配置モード");
                partialView.Add(enLayer);
                g.AddBackBorderLineLayer(enLayer);

                // ここまで。
                return;
            }

            // Reached once the current step's order is at or past the BackSoil step. The same test
            // recurs below for the cutting, load, back-soil dimension and earth pressure layers.
            if (_getInputFlowOrder()[InputFlowType.BackSoil] <= currentOrder)
            {
                // 地盤勾配入力ステップを過ぎている場合は...
                // 背面土。
                enLayer = new EnLayer("背面土");
                partialView.Add(enLayer);
                // Front and back soil share one layer, with the front soil added first.
                g.AddFrontSoilLayer(enLayer);
                g.AddBackSoilLayer(enLayer);
            }

            // This is added after the soil layer, so for Free the existing blocks sit above the
            // soil in layer order.
            if (_applicationData.Value.RetainingWall == RetainingWallType.Free)
            {
                // タイプBの場合は...
                // 既設ブロック。
                enLayer = new EnLayer("既設ブロック");
                partialView.Add(enLayer);
                g.AddExistingBlocksLayer(enLayer);
            }

            // かごを表示する。
            enLayer = new EnLayer("かご配置");
            partialView.Add(enLayer);
            // The Manual method lays out individual baskets. Every other method draws the wall as a
            // quadrangle.
            if (applicationData.KagoMethod == KagoMethodType.Manual)
            {
                g.AddKagoLayoutLayer(enLayer);
            }
            else
            {
                g.AddWallQuadrangleLayer(enLayer);
            }

            // All three conditions must hold. Because this layer is added after the baskets, it
            // comes later in the view than the soil layer added above.
            if (_getInputFlowOrder()[InputFlowType.BackSoil] <= currentOrder
                && _applicationData.Value.ConsidersEarthPressure
                && _applicationData.Value.ConsidersEarthPressureCutting)
            {
                // 切土部土圧を考慮するときは、背面土用レイヤーの下に表示する。
                enLayer = new EnLayer("背面土（切土部土圧）");
                partialView.Add(enLayer);
                g.AddBackSoilForCutting(enLayer);
            }

            // The water level layer depends only on the Water step being reached.
            // ConsidersFrontWater does not affect it and controls only the water dimension layer
            // further down.
            if (_getInputFlowOrder()[InputFlowType.Water] <= currentOrder)
            {
                // 注水ステップを過ぎているときは、背面土用レイヤーの下に表示する。
                enLayer = new EnLayer("水位");
                partialView.Add(enLayer);
                g.AddWaterLayer(enLayer);
            }

            // 寸法線を表示するかどうか？
            if (ProductInfo.DimensionLineVisible == false)
            {
                // With dimension lines switched off, only the load layer can still be added. The
                // return then skips every later layer, including the real-time result, XML and
                // earth mass layers, even when their own switches are on.
                if (_getInputFlowOrder()[InputFlowType.BackSoil] <= currentOrder)
                {
                    // 地盤勾配入力ステップを過ぎている場合は...
                    if (_applicationData.Value.ConsidersEarthPressure)
                    {
                        // 土圧を考慮する場合は...
                        enLayer = new EnLayer("荷重");
                        partialView.Add(enLayer);
                        g.AddQLayer(enLayer);
                    }
                }
                return;
            }

            // かご寸法線。
            enLayer = new EnLayer("かご配置寸法線");
            // The dimension line method follows the same Manual or quadrangle choice as the basket
            // layer above.
            partialView.Add(enLayer);
            if (applicationData.KagoMethod == KagoMethodType.Manual)
            {
                g.AddKagoLayoutDimensionLineLayer(enLayer, false);
            }
            else
            {
                g.AddWallQuadrangleDimensionLineLayer(enLayer, false);
            }

            // This layer needs the BackSoil step and earth pressure, but not
            // ConsidersEarthPressureCutting.
            if (_getInputFlowOrder()[InputFlowType.BackSoil] <= currentOrder
                && _applicationData.Value.ConsidersEarthPressure)
            {
                // 地盤勾配入力ステップを過ぎている場合は...
                // 背面土寸法線。
                enLayer = new EnLayer("背面土寸法線");
                partialView.Add(enLayer);
                g.AddBackSoilDimensionLineLayer(enLayer, false);

                // 切土時であれば...
                if (_applicationData.Value.ConsidersEarthPressureCutting)
                {
                    // Cutting dimension lines are drawn into the back-soil dimension layer rather
                    // than into a layer of their own.
                    g.AddBackSoilForCuttingDimensionLineLayer(enLayer, false);
                }
            }

            // 前面水深。
            if (_applicationData.Value.ConsidersFrontWater)
            {
                // Added whenever front water is considered, with no check on the Water step.
                enLayer = new EnLayer("水位寸法線");
                partialView.Add(enLayer);
                g.AddWaterDimensionLayer(enLayer, false);
            }

            // 即時計算結果を表示すべきかどうか。
            if (ProductInfo.RealTimeCalculateVisible == true)
            {
                // 静水圧。水圧を表示すべきかどうか。
                if (_applicationData.Value.ConsidersWaterPressure
                    && _fileData.Value.WaterPressureLayerVisible)
                {
                    // Drawn only when both the water pressure setting in the application data and
                    // the visibility flag in the file data are on, and the pressure layer and its
                    // dimension layer are added together.
                    enLayer = new EnLayer("静水圧");
                    partialView.Add(enLayer);
                    g.AddWaterPressureLayer2(enLayer);
                    double waterPressureDrawingWidth = g.GetWaterPressureDrawingWidth();

                    // 静水圧寸法線。
                    enLayer = new EnLayer("静水圧寸法線");
                    partialView.Add(enLayer);
                    g.AddWaterPressureDimensionLineLayer3(enLayer);
                }

                // Fluid force also needs the Water step to be reached. Its shapes and its
                // dimension lines go into two separate layers that share the same name.
                if (_applicationData.Value.ConsidersFruid
                    && _fileData.Value.FluidLayerVisible
                    && _getInputFlowOrder()[InputFlowType.Water] <= currentOrder)
                {
                    // 流体力。
                    enLayer = new EnLayer("流体力");
                    partialView.Add(enLayer);
                    g.AddFluidLayer2(enLayer);

                    enLayer = new EnLayer("流体力");
                    partialView.Add(enLayer);
                    g.AddFluidDimensionLineLayer2(enLayer);
                }

                // 土圧を考慮する場合。
                if (_getInputFlowOrder()[InputFlowType.BackSoil] <= currentOrder
                    && _applicationData.Value.ConsidersEarthPressure)
                {
                    // 試行くさび。
                    if (_fileData.Value.TrialWedgeLayerVisible)
                    {
                        // Inside the shared BackSoil and earth pressure test, the trial wedge and
                        // maximum earth pressure layers each check their own file visibility flag.
                        enLayer = new EnLayer("試行くさびレイヤー");
                        partialView.Add(enLayer);
                        g.AddTrialWedgeLayer(enLayer);
                    }

                    // 最大土圧。
                    if (_fileData.Value.MaxEarthPressureLayerVisible)
                    {
                        enLayer = new EnLayer("土圧作用位置");
                        partialView.Add(enLayer);
                        g.AddEarthPressure2(enLayer);

                        // Earth pressure dimension lines go into the same layer as the earth
                        // pressure figure.
                        g.AddEarthPressureDimensionLineLayer2(enLayer);
                    }
                }

                // The checker layer depends only on a selected row index being non-null, so it can
                // appear even when earth pressure is off or the BackSoil step is not yet reached.
                // The selected row and omega indices are passed through unchanged.
                if (_fileData.Value.SelectedEachRowIndexOnEarthPressureChecker != null)
                {
                    enLayer = new EnLayer("土圧チェッカー表示");
                    partialView.Add(enLayer);
                    g.AddEarthPressureForChecker(enLayer
                        , _fileData.Value.SelectedEachRowIndexOnEarthPressureChecker
                        , _fileData.Value.SelectedOmegaIndexOnEarthPressureChecker);
                }
            }

            // XMLに基づいた図形を描く。
            if (ProductInfo.DorlevelXmlLayerVisible == true)
            {
                // XML figures use their own generator, built from the same three shared objects
                // but without the input flow order.
                var xmlG = new DorlevelXmlFigureGenerator(_applicationData, _resultData, _fileData);
                enLayer = new EnLayer("XML図形");
                partialView.Add(enLayer);
                xmlG.AddDorlevelXMLLayer(enLayer);
            }

            if (ProductInfo.EarthMassVisible == true)
            {
                // Earth mass is added last, so it follows all other layers in the view.
                enLayer = new EnLayer("土塊");
                partialView.Add(enLayer);
                g.AddEarthMass(enLayer);
            }
        }

        /// <summary>
        /// 作図目標となる部分ビューを取得する。
        /// </summary>
        /// <returns></returns>
        protected override IEnPartialView GetTargetPartialView()
        {
            // AddEntities adds its partial view into this same PaperView.
            return Renderer.PaperView;
        }

        /// <summary>
        /// 画面上の配置位置を調整するための、水平方向の配置調整設定値を取得する。
        /// </summary>
        /// <returns>画面上の配置位置を調整するための、水平方向の配置調整設定値。</returns>
        protected override StringAlignment getHorizontalAlignOnScreenArea()
        {
            // Screen alignment is Center horizontally and Far vertically, while main view
            // alignment below is Center and Near.
            return StringAlignment.Center;
        }

        /// <summary>
        /// 画面上の配置位置を調整するための、垂直方向の配置調整設定値を取得する。
        /// </summary>
        /// <returns>画面上の配置位置を調整するための、垂直方向の配置調整設定値。</returns>
        protected override StringAlignment getVerticalAlignOnScreenArea()
        {
            return StringAlignment.Far;
        }

        /// <summary>
        /// メインビュー上の配置位置を調整するための、水平方向の配置調整設定値を取得する。
        /// </summary>
        /// <returns>メインビュー上の配置位置を調整するための、水平方向の配置調整設定値。</returns>
        protected override StringAlignment getHorizontalAlignOnMainViewArea()
        {
            return StringAlignment.Center;
        }

        /// <summary>
        /// メインビュー上の配置位置を調整するための、垂直方向の配置調整設定値を取得する。
        /// </summary>
        /// <returns>メインビュー上の配置位置を調整するための、垂直方向の配置調整設定値。</returns>
        protected override StringAlignment getVerticalAlignOnMainViewArea()
        {
            return StringAlignment.Near;
        }

        /// <summary>
        /// メインビュー上の左下位置を取得する。
        /// </summary>
        /// <returns>メインビュー上の左下位置。</returns>
        protected override Vector getMainViewAreaLocation()
        {
            // The main view anchor is the block's bottom-left point, computed by KagoDrawingTools
            // from the current data; getDrawingLocalAreaSize measures from the same point.
            KagoDrawingTools tools = new KagoDrawingTools(_applicationData.Value, _resultData.Value);
            return tools.GetBottomLeftOfBlock();
        }

        /// <summary>
        /// 実世界上での図全体の大きさを取得する。
        /// </summary>
        /// <returns>実世界上での図全体の大きさ。</returns>
        protected override SizeD getDrawingWorldAreaSize()
        {
            // World size is a new SizeD with the same width and height as the local size, so world
            // and local sizes always match.
            SizeD size = getDrawingLocalAreaSize();
            return new SizeD(size.Width, size.Height);
        }

        /// <summary>
        /// 作図側座標系上での規準点からの図全体の大きさを取得する。
        /// </summary>
        /// <returns>作図側座標系上での規準点からの図全体の大きさ。</returns>
        private SizeD getDrawingLocalAreaSize()
        {
            SizeD result = new SizeD(0, 0);

            // かご作図用の位置合わせ用ツールを作成する。
            KagoDrawingTools tools = new KagoDrawingTools(_applicationData.Value, _resultData.Value);
            // The base size covers the block only: the width runs from the block's left edge to
            // the right-side X, and the height is the block height. For example, left 2, right
            // side 12 and height 5 give 10 by 5.
            result = new SizeD(tools.GetRightSideX() - tools.GetBottomLeftOfBlock().X
                             , tools.GetBlockHeight());

            // Returns the block-only size when earth pressure is not considered or the current
            // step's order is still before the BackSoil step; otherwise the back soil extent
            // replaces it.
            if (_applicationData.Value.ConsidersEarthPressure == false
                || _getInputFlowOrder()[InputFlowType.BackSoil] > _getInputFlowOrder()[_fileData.Value.CurrentInputFlowStep])
            {
                // 土圧を考慮するときに、かつ地盤勾配入力以降のステップなら次の処理を利用する。
                return result;
            }

            // 図形生成器を作る。
            FigureGenerator g = new FigureGenerator(_applicationData, _resultData, _fileData, _getInputFlowOrder, false);

            // 地盤勾配側の一番手前にある地盤上端座標。
            Vector upperPoint = g.GetBackSoilUpperPoints()[3];
            // The width runs from this base X to the X of element 3 of the back soil upper points.
            // The height is that point's own Y rather than a difference, so point (15, 6) with
            // base (2, 0) gives 13 by 6.
            Vector basePoint = tools.GetBottomLeftOfBlock();

            // 計算に基づく図の大きさを取得する。
            result = new SizeD(upperPoint.X - basePoint.X, upperPoint.Y);

            return result;
        }

        /// <summary>
        /// 画面上での図の描画領域を取得する。
        /// </summary>
        /// <returns></returns>
        protected override Rectangle getDrawingScreenRectangle()
        {
            // A separate generator is built here only to measure the left and right dimension line
            // widths, using the same text position setting as AddEntities.
            FigureGenerator g = new FigureGenerator(_applicationData, _resultData, _fileData, _getInputFlowOrder, false);
            g.SetDimensionLineTextPosition(false);

            // The top margin is a third of the panel height but never below MinMarginTop, and the
            // bottom margin is an eighth. With a 600-high panel: top is max(220, 200) = 220,
            // bottom is 75, and height is 600 - 220 - 75 = 305.
            int marginTop = _drawingPanelClientRectangle.Value.Height / 3;
            marginTop = Math.Max(MinMarginTop, marginTop);
            int marginBottom = _drawingPanelClientRectangle.Value.Height / 8;

            // The left edge starts past the child form's right edge, plus ImageMarginLeft and the
            // left dimension line width, while right is a margin width rather than a coordinate.
            // For example, panel width 900, child right 300, left dimension 40 and right dimension
            // 30 give left 360, right 50 and width 900 - 360 - 50 = 490; a narrow panel can give
            // zero or negative width.
            int left = _childFormClientRectangle.Value.Right + ImageMarginLeft + (int)g.GetLeftDimensionLineWidth();
            int right = ImageMarginRight + (int)g.GetRightDimensionLineWidth();

            return new Rectangle(left, marginTop
                , _drawingPanelClientRectangle.Value.Width - left - right
                , _drawingPanelClientRectangle.Value.Height - marginTop - marginBottom);
        }
    }
}
