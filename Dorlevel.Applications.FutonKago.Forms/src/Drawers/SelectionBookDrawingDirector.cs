/*
 * Builds the selection book view as a single layer holding a 200 by 50 ground. Each rebuild
 * detaches and clears the previous layer before AddEntities adds a fresh one to the paper view.
 * The overrides place the drawing to the right and vertically centred, with the main view at (0,2)
 * and a world area of 10 by 0.5.
 */
using System.Drawing;
using Dorlevel.Applications.FutonKago;
using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Applications.FutonKago.Files;
using Dorlevel.Drawing;
using Dorlevel.Drawing.Entities;
using Dorlevel.Drawing.Figures;
using Dorlevel.Drawing.Visitors;
using Dorlevel.Geometry;

namespace Dorlevel.Applications.FutonKago.Forms.Drawers
{
    /// <summary>
    /// 選定図などを表すViewを構築する
    /// </summary>
    public class SelectionBookDrawingDirector : DrawingDirectorBase
    {
        private EnLayer _groundLayer;

        public SelectionBookDrawingDirector(SharedObject<Rectangle> drawingPanelClientRectangle, SharedObject<Rectangle> flowsPanelClientRectangle, SharedObject<Rectangle> childFormClientRectangle) : base(drawingPanelClientRectangle, flowsPanelClientRectangle, childFormClientRectangle)
        {
            _raisesHand = false;
        }

        protected override void reMake(string objectName, object value)
        {
            // The visitor runs before Clear so it still reaches the layer's entities. The field is
            // then nulled, so a second rebuild without a layer skips this step.
            if (_groundLayer != null)
            {
                _groundLayer.Accept(new RemoveFromQuadTreeVisitor());
                _groundLayer.Clear();
                _groundLayer = null;
            }
            AddEntities();
        }

        /// <summary>
        /// Starts false in the constructor and flips on each AddEntities call, so it is true after
        /// an odd number of calls.
        /// </summary>
        private bool _raisesHand;

        public override void AddEntities()
        {
            _groundLayer = new EnLayer("SelectionBook");
            Renderer.PaperView.Add(_groundLayer);
            var groundDrawer = new GroundDrawer(new SizeD(200, 50));
            groundDrawer.AddEntities(_groundLayer);
            _raisesHand = !_raisesHand;
           
        }

        protected override StringAlignment getHorizontalAlignOnScreenArea()
        {
            return StringAlignment.Far;
        }

        protected override StringAlignment getVerticalAlignOnScreenArea()
        {
            return StringAlignment.Center;
        }

        protected override StringAlignment getHorizontalAlignOnMainViewArea()
        {
            return StringAlignment.Far;
        }

        protected override StringAlignment getVerticalAlignOnMainViewArea()
        {
            return StringAlignment.Center;
        }

        protected override Vector getMainViewAreaLocation()
        {
            return new Vector(0, 2);
        }

        protected override SizeD getDrawingWorldAreaSize()
        {
            return new SizeD(10, 0.5);
        }

        protected override IEnPartialView GetTargetPartialView()
        {
            return Renderer.PaperView;
        }
    }
}
