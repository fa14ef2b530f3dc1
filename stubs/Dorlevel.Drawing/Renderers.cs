// Stand-in for the maker's drawing library (Dorlevel.Drawing): renderers that paint the scene on a control or an image.
using System;
using System.Drawing;
using System.Windows.Forms;
using Dorlevel.Drawing.Entities;
using Dorlevel.Drawing.Matrix;
using Dorlevel.Geometry;

namespace Dorlevel.Drawing.Renderers
{
    public delegate void DrawBillboardEventHandler(Graphics g);

    public interface IEntityRenderer
    {
        /// <summary>The paper: root of the scene (y up).</summary>
        IEnPartialView PaperView { get; }
        /// <summary>Paper to screen (y down).</summary>
        IFixedMatrix2D ScreenMatrix { get; set; }
        Color BackColor { get; set; }
        double MaxScale { get; set; }
        /// <summary>Raised after the entities are drawn, to paint in screen coordinates over them.</summary>
        event DrawBillboardEventHandler OnDrawBillboard;
        void Render(Graphics g);
        void DrawEntities();
        void MakeShapeOfAllEntities();
        void UpdateMatrixOnPaperOfAllEntities();
        void UpdatePaperPointsOfAllEntities();
        void ResizeBuffer();
    }

    public abstract class EntityRendererBase : IEntityRenderer
    {
        public IEnPartialView PaperView { get; } = new EnPartialView();
        public IFixedMatrix2D ScreenMatrix { get; set; } = new FixedMatrix2D(true);
        public Color BackColor { get; set; } = Color.White;
        public double MaxScale { get; set; } = double.MaxValue;
        public event DrawBillboardEventHandler OnDrawBillboard;

        /// <summary>Clears g to the back colour and draws the whole scene on it.</summary>
        public void Render(Graphics g)
        {
            g.Clear(BackColor);
            ((IDrawable)PaperView).Draw(new Canvas(g, ScreenMatrix, new FixedMatrix2D()));
            OnDrawBillboard?.Invoke(g);
        }

        public abstract void DrawEntities();

        // Shapes, paper matrices and paper points are worked out while drawing, so these steps have nothing to do here.
        public void MakeShapeOfAllEntities() { }
        public void UpdateMatrixOnPaperOfAllEntities() { }
        public void UpdatePaperPointsOfAllEntities() { }

        public virtual void ResizeBuffer() { }
    }

    /// <summary>Draws into the image given.</summary>
    public class ImageRenderer : EntityRendererBase
    {
        private readonly Image _image;

        public ImageRenderer(Image image) { _image = image; }

        public override void DrawEntities()
        {
            using (var g = Graphics.FromImage(_image)) Render(g);
        }
    }

    /// <summary>Draws on a control when it paints (its Paint handler calls Render); the wheel zooms about the cursor, a drag pans.</summary>
    public class EntityRenderer : EntityRendererBase
    {
        private readonly Control _control;
        private Point? _dragFrom;

        public EntityRenderer(Control control)
        {
            _control = control;
            control.MouseWheel += (s, e) => zoom(e.Location, Math.Pow(1.2, e.Delta / 120.0));
            control.MouseDown += (s, e) => _dragFrom = e.Location;
            control.MouseUp += (s, e) => _dragFrom = null;
            control.MouseMove += (s, e) =>
            {
                if (_dragFrom == null || e.Button == MouseButtons.None) return;
                ScreenMatrix.Offset += new Vector(e.X - _dragFrom.Value.X, e.Y - _dragFrom.Value.Y);
                _dragFrom = e.Location;
                _control.Invalidate();
            };
        }

        public override void DrawEntities() => _control.Invalidate();
        public override void ResizeBuffer() => _control.Invalidate();

        private void zoom(Point at, double factor)
        {
            double scale = Math.Min(ScreenMatrix.Scale.X * factor, MaxScale);
            factor = scale / ScreenMatrix.Scale.X;
            var p = new Vector(at.X, at.Y);
            // The paper point under the cursor stays under it.
            ScreenMatrix.Offset = p - (p - ScreenMatrix.Offset) * factor;
            ScreenMatrix.Scale = new Vector(scale, scale);
            _control.Invalidate();
        }
    }
}
