/*
 * Fits an entity renderer's screen matrix so that a region of paper coordinates fills a screen
 * rectangle, and passes entity building and rendering on to that renderer. The public FitView and
 * FitView2 overloads take the paper-side location, world size and four alignments from abstract
 * hooks that a subclass supplies, then reach the private fitView, which sets a uniform scale and
 * then an offset. Subclasses also choose the partial view whose paper matrix converts lengths, and
 * they add the entities. Renderer has to be assigned before fitting, updating, rendering or
 * clearing; CanRender reports whether it is.
 */
using Dorlevel.Drawing.Entities;
using Dorlevel.Drawing.Renderers;
using Dorlevel.Geometry;
using System.Drawing;

namespace Dorlevel.Applications.FutonKago.Forms.Drawers
{
    /// <summary>
    /// 図描きディレクターの基底クラスです。
    /// </summary>
    public abstract class DrawingDirectorBase : IDrawingDirector
    {
        /// <summary>
        /// 図面生成クラスを取得します。
        /// </summary>
        public IEntityRenderer Renderer { get; set; }

        /// <summary>
        /// 結果表示用フロー図のクライアント矩形を保持します。
        /// </summary>
        protected SharedObject<Rectangle> _flowsClientRectangle = new SharedObject<Rectangle>();

        /// <summary>
        /// 図面描画エリアのクライアント矩形を保持します。
        /// </summary>
        protected SharedObject<Rectangle> _drawingPanelClientRectangle = new SharedObject<Rectangle>();

        /// <summary>
        /// 子画面エリアのクライアント矩形を保持します。
        /// </summary>
        protected SharedObject<Rectangle> _childFormClientRectangle = new SharedObject<Rectangle>();

        /// <summary>
        /// 共有値を指定して初期化します。
        /// </summary>
        /// <param name="drawingPanelClientRectangle"></param>
        /// <param name="flowsClientRectangle"></param>
        /// <param name="childFormClientRectangle"></param>
        protected DrawingDirectorBase(SharedObject<Rectangle> drawingPanelClientRectangle, SharedObject<Rectangle> flowsClientRectangle, SharedObject<Rectangle> childFormClientRectangle)
        {
            // Replaces the empty SharedObjects from the field initializers with new ones built
            // from the arguments; SharedObject decides what each new wrapper shares with its
            // argument.
            _drawingPanelClientRectangle = new SharedObject<Rectangle>(drawingPanelClientRectangle);
            _flowsClientRectangle = new SharedObject<Rectangle>(flowsClientRectangle);
            _childFormClientRectangle = new SharedObject<Rectangle>(childFormClientRectangle);
        }

        /// <summary>
        /// 図面エリアに合わせた図面サイズと位置になるように調整します。
        /// </summary>
        /// <param name="viewRectangle"></param>
        public void FitView(Rectangle viewRectangle)
        {
            // Takes the rectangle's top-left as the screen point and its Size as the screen size,
            // and gets everything on the paper side from the subclass hooks. It goes through the
            // virtual FitView, so a subclass override of that method applies here.
            FitView(
                getMainViewAreaLocation(),
                new Vector(viewRectangle.X, viewRectangle.Y),
                viewRectangle.Size,
                getDrawingWorldAreaSize(),
                getHorizontalAlignOnScreenArea(),
                getVerticalAlignOnScreenArea(),
                getHorizontalAlignOnMainViewArea(),
                getVerticalAlignOnMainViewArea());
        }

        /// <summary>
        /// 図面エリアに合わせた図面サイズと位置になるように調整します。
        /// </summary>
        /// <param name="pointOnScreen"></param>
        /// <param name="viewSizeOnScreen"></param>
        public void FitView(Vector pointOnScreen, System.Drawing.Size viewSizeOnScreen)
        {
            // Works like the rectangle overload, but with the point and size given separately; it
            // is likewise routed through the virtual FitView.
            FitView(
                getMainViewAreaLocation(),
                pointOnScreen,
                viewSizeOnScreen,
                getDrawingWorldAreaSize(),
                getHorizontalAlignOnScreenArea(),
                getVerticalAlignOnScreenArea(),
                getHorizontalAlignOnMainViewArea(),
                getVerticalAlignOnMainViewArea());
        }

        /// <summary>
        /// 図面に合わせた図面サイズと位置になるように調整します。
        /// </summary>
        /// <param name="pointOnPaper"></param>
        /// <param name="pointOnScreen"></param>
        /// <param name="viewSizeOnScreen"></param>
        /// <param name="viewSizeOnPaper"></param>
        /// <param name="horizontalAlignOnScreen"></param>
        /// <param name="verticalAlignOnScreen"></param>
        /// <param name="horizontalAlignOnPaper"></param>
        /// <param name="verticalAlignOnPaper"></param>
        public void FitView2(
            Vector pointOnPaper,
            Vector pointOnScreen,
            System.Drawing.Size viewSizeOnScreen,
            SizeD viewSizeOnPaper,
            StringAlignment horizontalAlignOnScreen,
            StringAlignment verticalAlignOnScreen,
            StringAlignment horizontalAlignOnPaper,
            StringAlignment verticalAlignOnPaper)
        {
            // FitView2 calls the private fitView directly, so, unlike FitView, an override of the
            // virtual FitView does not change it.
            fitView(
                pointOnPaper,
                pointOnScreen,
                viewSizeOnScreen,
                viewSizeOnPaper,
                horizontalAlignOnScreen,
                verticalAlignOnScreen,
                horizontalAlignOnPaper,
                verticalAlignOnPaper);
        }

        /// <summary>
        /// 図面に合わせた図面サイズと位置になるように調整します。
        /// </summary>
        /// <param name="pointOnPaper"></param>
        /// <param name="pointOnScreen"></param>
        /// <param name="viewSizeOnScreen"></param>
        /// <param name="viewSizeOnPaper"></param>
        /// <param name="horizontalAlignOnScreen"></param>
        /// <param name="verticalAlignOnScreen"></param>
        /// <param name="horizontalAlignOnPaper"></param>
        /// <param name="verticalAlignOnPaper"></param>
        public virtual void FitView(
            Vector pointOnPaper,
            Vector pointOnScreen,
            System.Drawing.Size viewSizeOnScreen,
            SizeD viewSizeOnPaper,
            StringAlignment horizontalAlignOnScreen,
            StringAlignment verticalAlignOnScreen,
            StringAlignment horizontalAlignOnPaper,
            StringAlignment verticalAlignOnPaper)
        {
            // Default behaviour of the overridable fit; both FitView convenience overloads end up
            // here, so an override changes what they do.
            fitView(
                pointOnPaper,
                pointOnScreen,
                viewSizeOnScreen,
                viewSizeOnPaper,
                horizontalAlignOnScreen,
                verticalAlignOnScreen,
                horizontalAlignOnPaper,
                verticalAlignOnPaper);
        }

        /// <summary>
        /// Sets ScreenMatrix.Scale and then Offset so that the chosen anchor of the paper region
        /// lands on the chosen anchor of the screen region; it draws nothing itself.
        /// </summary>
        private void fitView(
            Vector pointOnPaper,
            Vector pointOnScreen,
            System.Drawing.Size viewSizeOnScreen,
            SizeD viewSizeOnPaper,
            StringAlignment horizontalAlignOnScreen,
            StringAlignment verticalAlignOnScreen,
            StringAlignment horizontalAlignOnPaper,
            StringAlignment verticalAlignOnPaper)
        {
            IEnPartialView partialView = GetTargetPartialView();
            // When the subclass has no partial view, the screen matrix is left as it was.
            if (partialView == null)
            {
                return;
            }

            // 高さによるスケール
            var heightOnPaper = partialView.MatrixForPaper.TransformHeight(viewSizeOnPaper.Height);
            var verticalScale = viewSizeOnScreen.Height / heightOnPaper;
            // 幅によるスケール
            var widthOnPaper = partialView.MatrixForPaper.TransformHeight(viewSizeOnPaper.Width);
            // The width is converted with TransformHeight too, the same length conversion of the
            // paper matrix used for the height.
            var horizontalScale = viewSizeOnScreen.Width / widthOnPaper;

            // 小さい方のスケールに合わせて、全体を見る
            var scale = System.Math.Min(verticalScale, horizontalScale);

            // Both axes get the smaller of the two ratios, which keeps the aspect ratio and fits
            // the whole region: a 400×200 screen area and a converted 100×100 paper area give
            // ratios 4 and 2, so the scale is 2 and 200 pixels of width are left for the
            // horizontal alignment to place.
            this.Renderer.ScreenMatrix.Scale = new Vector(scale, scale);

            // 基準位置
            var viPaper = double.NaN;
            // The anchors start as NaN; an alignment value other than Near, Center or Far leaves
            // them NaN, and that NaN then runs into the offset.
            var hiPaper = double.NaN;
            var hiScreen = double.NaN;
            var viScreen = double.NaN;

            // 描画エリア上の水平方向アライメント
            switch (horizontalAlignOnPaper)
            {
                // Near takes the left edge, Center the midpoint and Far the right edge of the
                // paper region: X 10 with width 40 gives 10, 30 or 50.
                case StringAlignment.Near: viPaper = pointOnPaper.X; break;
                case StringAlignment.Center: viPaper = pointOnPaper.X + viewSizeOnPaper.Width / 2d; break;
                case StringAlignment.Far: viPaper = pointOnPaper.X + viewSizeOnPaper.Width; break;
            }
            // 描画エリア上の垂直方向アライメント
            switch (verticalAlignOnPaper)
            {
                // The same choice along Y, using the paper region's height.
                case StringAlignment.Near: hiPaper = pointOnPaper.Y; break;
                case StringAlignment.Center: hiPaper = pointOnPaper.Y + viewSizeOnPaper.Height / 2d; break;
                case StringAlignment.Far: hiPaper = pointOnPaper.Y + viewSizeOnPaper.Height; break;
            }

            // スクリーン描画エリアの水平方向アライメント
            switch (horizontalAlignOnScreen)
            {
                case StringAlignment.Near: hiScreen = pointOnScreen.X; break;
                // Size.Width is an int, so Width / 2 is integer division: for Center, X 80 with
                // width 301 gives 80 + 150 = 230.
                case StringAlignment.Center: hiScreen = pointOnScreen.X + viewSizeOnScreen.Width / 2; break;
                case StringAlignment.Far: hiScreen = pointOnScreen.X + viewSizeOnScreen.Width; break;
            }
            // スクリーン描画エリアの垂直方向アライメント
            switch (verticalAlignOnScreen)
            {
                case StringAlignment.Near: viScreen = pointOnScreen.Y; break;
                // Also integer division; Far puts the anchor on the bottom edge, e.g. Y 110 with
                // height 220 gives 330.
                case StringAlignment.Center: viScreen = pointOnScreen.Y + viewSizeOnScreen.Height / 2; break;
                case StringAlignment.Far: viScreen = pointOnScreen.Y + viewSizeOnScreen.Height; break;
            }

            // スクリーン上の描画原点
            var leftTopOnScreen = partialView.MatrixForPaper.TransformPoint(viPaper, hiPaper);
            // The paper anchor goes through the partial view's paper matrix and then the screen
            // matrix; Scale was already set above, so this uses the new scale with the old offset.
            var leftTopScreenCoord = this.Renderer.ScreenMatrix.TransformPoint(leftTopOnScreen);
            var rightBottomScreenCoord = this.Renderer.ScreenMatrix.TransformPoint(new Vector(0, 0));

            // For a matrix that maps p to p × scale + offset, the difference of the two
            // transformed points is minus the scaled anchor, so the old offset drops out and the
            // new offset puts the anchor on (hiScreen, viScreen): scale 2, paper-matrix anchor
            // (10, 5) and screen anchor (80, 330) give offset (60, 320).
            var offset = rightBottomScreenCoord - leftTopScreenCoord + new Vector(hiScreen, viScreen);
            // Offset is assigned last, and fitView does not redraw, so callers render afterwards.
            this.Renderer.ScreenMatrix.Offset = offset;
        }

        /// <summary>
        /// 図面エリアに合わせた図面サイズと位置になるように調整します。
        /// </summary>
        /// <param name="pointOnPaper"></param>
        /// <param name="pointOnScreen"></param>
        /// <param name="viewSizeOnScreen"></param>
        /// <param name="viewSizeOnPaper"></param>
        /// <param name="horizontalAlignOnScreen"></param>
        /// <param name="verticalAlignOnScreen"></param>
        /// <param name="horizontalAlignOnPaper"></param>
        /// <param name="verticalAlignOnPaper"></param>
        private void fitView2(
            Vector pointOnPaper,
            Vector pointOnScreen,
            System.Drawing.Size viewSizeOnScreen,
            SizeD viewSizeOnPaper,
            StringAlignment horizontalAlignOnScreen,
            StringAlignment verticalAlignOnScreen,
            StringAlignment horizontalAlignOnPaper,
            StringAlignment verticalAlignOnPaper)
        {
            var partialView = GetTargetPartialView();
            if (partialView == null)
            {
                return;
            }

            // 高さによるスケール
            var heightOnPaper = partialView.MatrixForPaper.TransformHeight(viewSizeOnPaper.Height);
            var verticalScale = viewSizeOnScreen.Height / heightOnPaper;
            // 幅によるスケール
            var widthOnPaper = partialView.MatrixForPaper.TransformHeight(viewSizeOnPaper.Width);
            var horizontalScale = viewSizeOnScreen.Width / widthOnPaper;

            // 小さい方のスケールに合わせて、全体を見る
            var scale = System.Math.Min(verticalScale, horizontalScale);

            this.Renderer.ScreenMatrix.Scale = new Vector(scale, scale);

            // 基準位置
            double viPaper = double.NaN;
            double hiPaper = double.NaN;
            double hiScreen = double.NaN;
            double viScreen = double.NaN;

            // 描画エリア上の水平方向アライメント
            switch (horizontalAlignOnPaper)
            {
                case StringAlignment.Near: viPaper = pointOnPaper.X; break;
                case StringAlignment.Center: viPaper = pointOnPaper.X + viewSizeOnPaper.Width / 2d; break;
                case StringAlignment.Far: viPaper = pointOnPaper.X + viewSizeOnPaper.Width; break;
            }
            // 描画エリア上の垂直方向アライメント
            switch (verticalAlignOnPaper)
            {
                case StringAlignment.Near: hiPaper = pointOnPaper.Y; break;
                case StringAlignment.Center: hiPaper = pointOnPaper.Y + viewSizeOnPaper.Height / 2d; break;
                case StringAlignment.Far: hiPaper = pointOnPaper.Y + viewSizeOnPaper.Height; break;
            }

            // スクリーン描画エリアの水平方向アライメント
            switch (horizontalAlignOnScreen)
            {
                case StringAlignment.Near: hiScreen = pointOnScreen.X; break;
                case StringAlignment.Center: hiScreen = pointOnScreen.X + viewSizeOnScreen.Width / 2; break;
                case StringAlignment.Far: hiScreen = pointOnScreen.X + viewSizeOnScreen.Width; break;
            }
            // スクリーン描画エリアの垂直方向アライメント
            switch (verticalAlignOnScreen)
            {
                case StringAlignment.Near: viScreen = pointOnScreen.Y; break;
                case StringAlignment.Center: viScreen = pointOnScreen.Y + viewSizeOnScreen.Height / 2; break;
                case StringAlignment.Far: viScreen = pointOnScreen.Y + viewSizeOnScreen.Height; break;
            }

            // スクリーン上の描画原点
            var leftTopOnScreen = partialView.MatrixForPaper.TransformPoint(viPaper, hiPaper);
            var leftTopScreenCoord = this.Renderer.ScreenMatrix.TransformPoint(leftTopOnScreen);
            var rightBottomScreenCoord = this.Renderer.ScreenMatrix.TransformPoint(new Vector(0, 0));

            var offset = rightBottomScreenCoord - leftTopScreenCoord + new Vector(hiScreen, viScreen);
            this.Renderer.ScreenMatrix.Offset = offset;
        }

        /// <summary>
        /// 指定した寸法に合わせて、表示位置を合わせます。
        /// </summary>
        /// <param name="pointOnPaper"></param>
        /// <param name="pointOnScreen"></param>
        /// <param name="heightOnPaper"></param>
        /// <param name="heightOnScreen"></param>
        public void FitViewOnHeight(Vector pointOnPaper, Vector pointOnScreen, double heightOnPaper, double heightOnScreen)
        {
            // There is no null check here, so a null target partial view ends in a
            // NullReferenceException instead of the early return that fitView uses.
            var length = GetTargetPartialView().MatrixForPaper.TransformHeight(heightOnPaper);
            // The scale is the requested screen height over the converted paper height, applied to
            // both axes: a paper height converting to 50 with heightOnScreen 200 gives 4.
            var scale = heightOnScreen / length;
            this.Renderer.ScreenMatrix.Scale = new Vector(scale, scale);

            var leftTopOnScreen = GetTargetPartialView().MatrixForPaper.TransformPoint(pointOnPaper);
            var leftTopScreenCoord = this.Renderer.ScreenMatrix.TransformPoint(leftTopOnScreen);
            var rightBottomScreenCoord = this.Renderer.ScreenMatrix.TransformPoint(new Vector(0, 0));

            // Uses the same offset scheme as fitView, but pointOnPaper itself is the anchor and
            // pointOnScreen is its target, with no alignment step.
            var offset = rightBottomScreenCoord - leftTopScreenCoord + pointOnScreen;
            this.Renderer.ScreenMatrix.Offset = offset;
            // Unlike fitView, this redraws the entities straight away.
            this.Renderer.DrawEntities();
        }

        /// <summary>
        /// 指定した寸法に合わせて、表示位置を合わせます。
        /// </summary>
        /// <param name="pointOnPaper"></param>
        /// <param name="pointOnScreen"></param>
        /// <param name="widthOnPaper"></param>
        /// <param name="widthOnScreen"></param>
        public void FitViewOnWidth(Vector pointOnPaper, Vector pointOnScreen, double widthOnPaper, double widthOnScreen)
        {
            // Mirrors FitViewOnHeight using the width; the paper length also goes through
            // TransformHeight, and a non-null partial view is needed here as well.
            var length = GetTargetPartialView().MatrixForPaper.TransformHeight(widthOnPaper);
            var scale = widthOnScreen / length;
            this.Renderer.ScreenMatrix.Scale = new Vector(scale, scale);

            var leftTopOnScreen = GetTargetPartialView().MatrixForPaper.TransformPoint(pointOnPaper);
            var leftTopScreenCoord = this.Renderer.ScreenMatrix.TransformPoint(leftTopOnScreen);
            var rightBottomScreenCoord = this.Renderer.ScreenMatrix.TransformPoint(new Vector(0, 0));

            var offset = rightBottomScreenCoord - leftTopScreenCoord + pointOnScreen;
            this.Renderer.ScreenMatrix.Offset = offset;
            // Redraws right after moving the view, as FitViewOnHeight does.
            this.Renderer.DrawEntities();
        }

        /// <summary>
        /// 図面を作ります。(Render処理は外で行います)
        /// </summary>
        public void UpdateEntities()
        {
            // Builds shapes first, then refreshes the matrices, then the paper points, then the
            // matrices once more; the paper-point update sits between two matrix refreshes, and
            // any reordering has to keep that. Nothing is drawn here.
            Renderer.MakeShapeOfAllEntities();
            Renderer.UpdateMatrixOnPaperOfAllEntities();
            Renderer.UpdatePaperPointsOfAllEntities();
            Renderer.UpdateMatrixOnPaperOfAllEntities();
        }

        /// <summary>
        /// オブジェクト名と値を指定して、図面を作り直します。(Render処理は外で行います)
        /// </summary>
        /// <param name="objectName">対象のオブジェクト名</param>
        /// <param name="value">新たに設定するプロパティの値</param>
        public void ReMake(string objectName, object value = null)
        {
            // Hands off to reMake, which does nothing unless a subclass overrides it; value is
            // null when left out.
            reMake(objectName, value);
        }

        /// <summary>
        /// オブジェクト名と値を指定して、図面を作り直します。(Render処理は外で行います)
        /// </summary>
        /// <param name="objectName">対象のオブジェクト名</param>
        /// <param name="value">新たに設定するプロパティの値</param>
        protected virtual void reMake(string objectName, object value)
        {
        }

        /// <summary>
        /// Renderを行えるかどうかを取得します。
        /// </summary>
        public bool CanRender
        {
            get
            {
                // Only checks that Renderer is assigned; Render, UpdateEntities and ClearEntities
                // use Renderer without a check of their own.
                return this.Renderer != null;
            }
        }

        /// <summary>
        /// 図面を記録する画像やパネルにrenderします。
        /// </summary>
        /// <param name="g"></param>
        public void Render(System.Drawing.Graphics g)
        {
            // Call this only when CanRender is true; otherwise Renderer is null here.
            this.Renderer.Render(g);
        }

        /// <summary>
        /// 図形をクリアーします。
        /// </summary>
        public virtual void ClearEntities()
        {
            // Empties the renderer's PaperView, the same view that
            // TestEarthPresureDrawer.AddEntities adds its partial view to.
            this.Renderer.PaperView.Clear();
        }

        /// <summary>
        /// 図面描画エリアの矩形を取得します。
        /// </summary>
        public Rectangle GetDrawingScreenRectangle()
        {
            // Public access to the overridable getDrawingScreenRectangle.
            return getDrawingScreenRectangle();
        }

        /// <summary>
        /// 図形を追加します。
        /// </summary>
        public abstract void AddEntities();

        /// <summary>
        /// 出力対象の<see cref="IEnPartialView"/>を取得します。
        /// </summary>
        /// <returns></returns>
        protected abstract IEnPartialView GetTargetPartialView();

        /// <summary>
        /// 描画領域を計算します
        /// </summary>
        /// <returns></returns>
        protected virtual System.Drawing.Rectangle getDrawingScreenRectangle()
        {
            // Leaves 50 pixels right of the flow diagram, 50 at the panel's right edge and 50 at
            // top and bottom. For example, flows Left 10 and Width 190 end at 200, so a 1000×700
            // panel gives X 250, Y 50, width 1000 − 300 = 700 and height 600. A panel narrower
            // than the flow's right edge plus 100, or less than 100 tall, gives a negative width
            // or height.
            return new System.Drawing.Rectangle(_flowsClientRectangle.Value.Left + _flowsClientRectangle.Value.Width + 50, 50, _drawingPanelClientRectangle.Value.Width - (_flowsClientRectangle.Value.Left + _flowsClientRectangle.Value.Width + 100), _drawingPanelClientRectangle.Value.Height - 100);
        }

        /// <summary>
        /// スクリーン描画エリアに対する水平方向配置を取得します。
        /// </summary>
        /// <returns></returns>
        protected abstract StringAlignment getHorizontalAlignOnScreenArea();

        /// <summary>
        /// スクリーン描画エリアに対する垂直方向配置を取得します。
        /// </summary>
        /// <returns></returns>
        protected abstract StringAlignment getVerticalAlignOnScreenArea();

        /// <summary>
        /// メイン図面に対する水平方向配置を取得します。
        /// </summary>
        /// <returns></returns>
        protected abstract StringAlignment getHorizontalAlignOnMainViewArea();

        /// <summary>
        /// メイン図面に対する垂直方向配置を取得します。
        /// </summary>
        /// <returns></returns>
        protected abstract StringAlignment getVerticalAlignOnMainViewArea();

        /// <summary>
        /// メイン図面の配置位置を取得します。
        /// </summary>
        /// <returns></returns>
        protected abstract Vector getMainViewAreaLocation();

        /// <summary>
        /// 図面ワールドエリアサイズを計算します。
        /// </summary>
        /// <returns></returns>
        protected abstract SizeD getDrawingWorldAreaSize();

        /// <summary>
        /// 図面エリアに合わせた図面サイズと位置になるように調整します。
        /// </summary>
        /// <param name="viewRectangle">図面エリアの矩形</param>
        public void FitView2(Rectangle viewRectangle)
        {
            // Routes through FitView2, so the private fitView runs without any override of the
            // virtual FitView.
            FitView2(
                getMainViewAreaLocation(),
                new Vector(viewRectangle.X, viewRectangle.Y),
                viewRectangle.Size,
                getDrawingWorldAreaSize(),
                getHorizontalAlignOnScreenArea(),
                getVerticalAlignOnScreenArea(),
                getHorizontalAlignOnMainViewArea(),
                getVerticalAlignOnMainViewArea());
        }
    }
}
