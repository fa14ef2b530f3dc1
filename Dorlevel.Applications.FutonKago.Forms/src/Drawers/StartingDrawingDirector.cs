/*
 * Builds the start screen on the paper view as a single layer. The layer holds a 100 by 50 ground,
 * a right-aligned title with the product version and edition, and seven kago rectangles stacked as
 * a stepped pile. reMake just calls AddEntities again. The overrides anchor the drawing near the
 * top left, and the screen rectangle sits to the right of the flows panel.
 */
using System.Drawing;
using System.Linq;
using Dorlevel.Drawing;
using Dorlevel.Drawing.Entities;
using Dorlevel.Geometry;

namespace Dorlevel.Applications.FutonKago.Forms.Drawers
{
    /// <summary>
    /// スタート画面を表すViewを構築する
    /// </summary>
    public class StartingDrawingDirector : DrawingDirectorBase
    {
        public StartingDrawingDirector(SharedObject<Rectangle> drawingPanelClientRectangle, SharedObject<Rectangle> flowsPanelClientRectangle, SharedObject<Rectangle> childFormClientRectangle) : base(drawingPanelClientRectangle, flowsPanelClientRectangle, childFormClientRectangle)
        {
        }

        protected override void reMake(string objectName, object value)
        {
            AddEntities();
        }

        public override void AddEntities()
        {
            EnLayer groundLayer = new EnLayer("Ground");
            var groundDrawer = new GroundDrawer(new SizeD(100, 50));
            groundDrawer.AddEntities(groundLayer);

            EnText titleText = new EnText(
                string.Format("ふとんかご Version {0} {1}", ProductInfo.Version, ProductInfo.Edition),
                new Vector(4.1, 0.1), 0.25,
                DrawTools2.GetFont("スタート画面テキストフォント"),
                DrawTools2.GetBrush("スタート画面テキストブラシ"));
            titleText.Alignment = StringAlignment.Far;
            groundLayer.Add(titleText);

            //ふとんかごの描画-------
            double sx = 4.8, sy = 0;
            // Each kago is 0.5 wide and 0.3 tall, and sx, sy shift the whole pile to x=4.8.
            double width = 0.5, height = 0.3; //ふとんかごのサイズ
            // Each row up is shifted right by height*ratio, which is 0.21, giving the pile its
            // slope. For example, kago3 starts at (0.21,0.3) before the shift, so it lands at
            // (5.01,0.3).
            double ratio = 0.7;

            var kago1 = getKago(new Vector(0, 0), width, height, sx, sy);
            // The second kago in a row starts one width along, so the two share an edge.
            var kago2 = getKago(new Vector(0 + width, 0), width, height, sx, sy);

            //下三段
            var kago3 = getKago(new Vector(height * ratio, height), width, height, sx, sy);
            var kago4 = getKago(new Vector(height * ratio + width, height), width, height, sx, sy);

            //上二段
            var kago5 = getKago(new Vector(height * ratio * 2, height * 2), width, height, sx, sy);
            var kago6 = getKago(new Vector(height * ratio * 2 + width, height * 2), width, height, sx, sy);

            //トップ
            var kago7 = getKago(new Vector(height * ratio * 3, height * 3), width, height, sx, sy);

            // The seven kagos form rows of 2, 2, 2 and 1 from the bottom.
            foreach (var points in new[] { kago1, kago2, kago3, kago4, kago5, kago6, kago7, })
            {
                EnPolygon kago = new EnPolygon(points.ToList(),DrawTools2.GetPen("かごペン"),DrawTools2.GetBrush("かごブラシ"));
                groundLayer.Add(kago);
            }
            Renderer.PaperView.Add(groundLayer);
        }

        /// <summary>
        /// Returns a closed ring of five points: bottom-left, top-left, top-right, bottom-right,
        /// then the start point again.
        /// </summary>
        private Vector[] getKago(Vector bottomLeft, double width, double height, double sx,double sy )
        {
            Vector[] kago = new Vector[5];
            kago[0] = bottomLeft + new Vector(sx, sy);
            kago[1] = kago[0] + new Vector(0, height);
            kago[2] = kago[1] + new Vector(width, 0);
            kago[3] = kago[2] + new Vector(0, -height);
            kago[4] = kago[0];
            return kago;
        }

        protected override IEnPartialView GetTargetPartialView()
        {
            return Renderer.PaperView;
        }

        protected override StringAlignment getHorizontalAlignOnScreenArea()
        {
            return StringAlignment.Near;
        }

        protected override StringAlignment getVerticalAlignOnScreenArea()
        {
            return StringAlignment.Far;
        }

        protected override StringAlignment getHorizontalAlignOnMainViewArea()
        {
            return StringAlignment.Near;
        }

        protected override StringAlignment getVerticalAlignOnMainViewArea()
        {
            return StringAlignment.Near;
        }

        protected override Vector getMainViewAreaLocation()
        {
            return new Vector(0, 0);
        }

        protected override SizeD getDrawingWorldAreaSize()
        {
            return new SizeD(7, 2);
        }

        protected override Rectangle getDrawingScreenRectangle()
        {
            // The rectangle begins 50 pixels past the flows panel's right edge and 50 from the
            // top. Its width leaves 50 pixels spare at the panel's right. For example, flows Left
            // 0 and Width 200 with a 1000 by 700 panel give (250, 50, 700, 540).
            return new Rectangle(
                _flowsClientRectangle.Value.Left + _flowsClientRectangle.Value.Width + 50
                , 50,
                _drawingPanelClientRectangle.Value.Width - (_flowsClientRectangle.Value.Left + _flowsClientRectangle.Value.Width + 100),
                _drawingPanelClientRectangle.Value.Height - 160);
        }
    }
}
