/*
 * Builds and shows a scaled side-view drawing of a stepped stack of unit boxes on level ground,
 * using the entity renderer library. AddPartialPlanAndLayers must run first. On the first call it
 * creates the renderer, and on later calls it clears and rebuilds. It adds one partial view whose
 * model units are scaled by 10 and fills five layers using WorkData.N1, the horizontal shift per
 * row. Pens and brushes are kept in SharedObject wrappers held as fields, so the toggle methods
 * can change what those wrappers hold and then redraw. FitView, the visibility toggles and Render
 * all assume the renderer and layers already exist, and CanRender reports whether they do.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Dorlevel.Drawing.Renderers;
using Dorlevel.Geometry;
using Dorlevel.Drawing.Entities;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using Dorlevel.Applications.FutonKago.Data;

namespace Dorlevel.Applications.FutonKago.Forms
{
    public static class DrawingUtils
    {
        /// <summary>
        /// Returns a closed axis-aligned rectangle with its corner at (x, y), extending up and to
        /// the right; the fifth point repeats the first to close the outline. For example, (2, 1,
        /// 1, 1) gives (2,1), (2,2), (3,2), (3,1), (2,1).
        /// </summary>
        public static EnPolygon GetKagoPolygon(double x, double y,
            double width, double height,
            SharedObject<Pen> pen,
            SharedObject<Brush> brush)
        {
            return new EnPolygon(new Vector[]
            {
                new Vector(x, y),
                new Vector(x, y + height),
                new Vector(x + width, y + height),
                new Vector(x + width, y),
                new Vector(x, y)
            }.ToList(), pen, brush);
        }

    }

    public class DrawingManagerSample
    {
        /// <summary>
        /// Supplies N1 each time the grid, box stack and slope line are built; a change here shows
        /// in the drawing only after AddPartialPlanAndLayers rebuilds it.
        /// </summary>
        public FutonKagoApplicationData WorkData { get; set; }

        /// <summary>
        /// 描画用のモデルデータ
        /// </summary>
        private IEntityRenderer _renderer;
        /// <summary>
        /// Set by AddPartialPlanAndLayers; FitView uses its paper matrix to size and place the
        /// view.
        /// </summary>
        private IEnPartialView _kagoPartialView;
        /// <summary>
        /// _layer4 is the grid (hidden at start), _layer0 the terrain, _layer1 the box input,
        /// _layer2 the virtual wall (hidden) and _layer3 the person; each is recreated on every
        /// AddPartialPlanAndLayers call.
        /// </summary>
        private IEnLayer _layer1;
        private IEnLayer _layer2;
        private IEnLayer _layer0;
        private IEnLayer _layer3;
        private IEnLayer _layer4;
        private Control _drawingControl;


        /// <summary>
        /// Outlines the ground polygon; _terrainBrush fills both the ground and the person's head.
        /// </summary>
        private SharedObject<Pen> _terrainPen =
            new SharedObject<Pen>(new Pen(Color.Brown, 6.0f));
        private SharedObject<Brush> _terrainBrush =
            new SharedObject<Brush>(
                new SolidBrush(Color.FromArgb(200, Color.Chocolate)));

        //用紙グリッドのペン
        private SharedObject<Pen> _paperGridPen =
            new SharedObject<Pen>(new Pen(Color.PaleTurquoise, 2.0f));

        //高さグリッドのペン
        private SharedObject<Pen> _heightGridPen =
            new SharedObject<Pen>(new Pen(Color.DarkGray, 2.0f));

        private SharedObject<Brush> _fontBrush =
            new SharedObject<Brush>(new SolidBrush(Color.FromArgb(255, Color.DarkGray)));

        private SharedObject<Pen> _kagoPen =
            new SharedObject<Pen>(new Pen(Color.DarkSlateGray, 2.0f));

        private SharedObject<Brush> _kagoBrush =
            new SharedObject<Brush>(
                new SolidBrush(Color.FromArgb(255, Color.DarkGray)));

        private SharedObject<Pen> _assistLinePen =
            new SharedObject<Pen>(new Pen(Color.DarkGray, 2.0f));

        private SharedObject<Font> _commonFont = new SharedObject<Font>(
            new Font("ＭＳＰゴシック", 1.0f, FontStyle.Regular, GraphicsUnit.Pixel));

        /// <summary>
        /// Replaced in place by ChangeSlopeLineActive; the slope line and its label keep referring
        /// to these same wrappers.
        /// </summary>
        private SharedObject<Pen> _slopeLinePen =
            new SharedObject<Pen>(new Pen(Color.DarkGray, 2.0f));

        private SharedObject<Brush> _slopeLineTextBrush =
            new SharedObject<Brush>(
                new SolidBrush(Color.FromArgb(255, Color.DarkGray)));

        private SharedObject<Pen> _peopleLinePen = new SharedObject<Pen>(new Pen(Color.Black, 2.0f));
        /// <summary>
        /// Width and depth of the ground block in model units; addGroundEntity centres the width on
        /// x = 0, so a width of 200 spans -100 to 100.
        /// </summary>
        private readonly SizeD groundSize = new SizeD(200, 50);

        public DrawingManagerSample(FutonKagoApplicationData data, Control drawingControl)
        {
            this.WorkData = data;
            this._drawingControl = drawingControl;

            // Custom dashes of 4 on and 2 off, measured in multiples of the pen width.
            _assistLinePen.Value.DashStyle = DashStyle.Custom;
            _assistLinePen.Value.DashPattern = new float[] { 4, 2 };
        }

        /// <summary>
        /// False until AddPartialPlanAndLayers creates the renderer; Render and every other method
        /// that uses _renderer throws a NullReferenceException before then.
        /// </summary>
        public bool CanRender
        {
            get { return _renderer != null; }
        }

        public void Render(Graphics g)
        {
            _renderer.Render(g);
        }

        private void UpdateAll()
        {
            // Runs shape building, a matrix update, a paper point update and a second matrix
            // update, in that order; UpdateEntities repeats these four steps but leaves the redraw
            // to the caller.
            _renderer.MakeShapeOfAllEntities();
            _renderer.UpdateMatrixOnPaperOfAllEntities();
            _renderer.UpdatePaperPointsOfAllEntities();
            _renderer.UpdateMatrixOnPaperOfAllEntities();
            _renderer.DrawEntities();
        }

        public void UpdateEntities()
        {
            _renderer.MakeShapeOfAllEntities();
            _renderer.UpdateMatrixOnPaperOfAllEntities();
            _renderer.UpdatePaperPointsOfAllEntities();
            _renderer.UpdateMatrixOnPaperOfAllEntities();
        }

        /// <summary>
        /// Screen area that FitView fits the view into; the caller must set it before FitView,
        /// because its height is divided into the scale.
        /// </summary>
        public Rectangle DrawRectangle { get; set; }

        public void FitView()
        {
            double height;
            // With the grid shown, the fit covers the full 10-unit height of the grid and height
            // scale; otherwise it covers 6 units, which is enough for the five-row stack and its
            // slope line up to y = 5.
            if (_layer4.Visibled.Value)
            {
                height = 10;
            }
            else
            {
                height = 6;
            }
         
            int screenHeight = this.DrawRectangle.Height;
            double paperHeightOnScreen = _kagoPartialView.MatrixForPaper.TransformHeight(height);
            // Screen pixels per paper unit: with a DrawRectangle 600 pixels high, if 10 model
            // units become 100 paper units, the scale is 6.
            double scale = screenHeight / paperHeightOnScreen;
            _renderer.ScreenMatrix.Scale = new Vector(scale, scale);

            //紙の表示最近点を求める
            Vector paperPoint = _kagoPartialView.MatrixForPaper.TransformPoint<Vector>(-2, 0.0);
            // Screen position of model point (-2, 0), the person's left foot, which the offset
            // below moves to the bottom-left corner of DrawRectangle.
            Vector screenPoint =
                _renderer.ScreenMatrix.TransformPoint<Vector>(paperPoint);

            //基準点を求める
            Vector originPoint =
                _renderer.ScreenMatrix.TransformPoint<Vector>(new Vector(0, 0));
            //オフセット分を求める
            Vector drawingPoint = new Vector(this.DrawRectangle.X,
                this.DrawRectangle.Height + this.DrawRectangle.Y);
            // Subtracting screenPoint from originPoint brings (-2, 0) to the screen origin, and
            // adding drawingPoint moves it to (X, Y + Height) of DrawRectangle.
            Vector offset = originPoint - screenPoint + drawingPoint;

            _renderer.ScreenMatrix.Offset = offset;

            _renderer.DrawEntities();
        }

        public void Update()
        {
        }

        public void AddPartialPlanAndLayers()
        {
            // The first call creates the renderer; later calls clear the paper view's entities so
            // the rebuild below does not add a second partial view on top of the first.
            if (_renderer == null)
            {
                _renderer = new EntityRenderer(_drawingControl);
                _renderer.BackColor = Color.LightCyan;

                _renderer.PaperView.Caption = "用紙";
            }
            else
            {
                _renderer.PaperView.Entities.Clear();
            }
            //かご部分図を作成する
            _kagoPartialView = new EnPartialView();
            _kagoPartialView.Caption = "かご部分図";
            // Model units are scaled by 10 and shifted by 10 on paper; FitView's TransformHeight
            // and TransformPoint both go through this matrix.
            _kagoPartialView.Matrix.Offset = new Vector(10, 10);
            _kagoPartialView.Matrix.Scale = new Vector(10, 10);
            _renderer.PaperView.Add(_kagoPartialView);

            _layer4 = new EnLayer("グリッド");
            // The grid layer starts hidden; ChangeKagoGridVisible toggles it, and FitView reads it
            // to choose the fitted height.
            _layer4.Visibled.Value = false;
            _kagoPartialView.Add(_layer4);
            AddKagoGridEntity(_layer4);
            addHeightGridEntity(_layer4);

            _layer0 = new EnLayer("地形");
            _kagoPartialView.Add(_layer0);
            addGroundEntity(_layer0);

            _layer1 = new EnLayer("かご配置入力");
            _kagoPartialView.Add(_layer1);
            addKagoEntity(_layer1);
            addKagoSlopeLine(_layer1);

            _layer2 = new EnLayer("仮想擁壁寸法入力");
            _kagoPartialView.Add(_layer2);
            addRetainingWallEntity(_layer2);
            // The virtual wall layer is built but starts hidden.
            _layer2.Visibled.Value = false;

            _layer3 = new EnLayer("人間");
            _kagoPartialView.Add(_layer3);
            addPeopleEntity(_layer3);
        }

        public void ChangePeopleVisible(bool value)
        {
            // The change to Visibled takes effect on the DrawEntities call that follows.
            _layer3.Visibled.Value = value;
            this._renderer.DrawEntities();
        }

        public void ChangeKagoGridVisible(bool value)
        {
            // FitView is not called here, so the fitted height stays as it was until the caller
            // fits the view again.
            _layer4.Visibled.Value = value;
            this._renderer.DrawEntities();
        }

        private void addHeightGridEntity(IEnLayer layer)
        {
            // Vertical scale at x = -1, running from y = 0 to 10 at one unit per metre.
            Vector baseOrigin = new Vector(-1, 0);

            EnLine gridLine = new EnLine(baseOrigin,
                baseOrigin + new Vector(0, 10), _heightGridPen);
            layer.Add(gridLine);

            // Ticks at y = 1 through 10, each 0.2 wide and centred on the axis; baseOrigin.Y is 0,
            // so the added Y is just i.
            for (int i = 1; i < 11; i++)
            {
                EnLine scaleLine = new EnLine(baseOrigin + new Vector(-0.1, baseOrigin.Y + i),
                    baseOrigin + new Vector(0.1, baseOrigin.Y + i), _heightGridPen);
                layer.Add(scaleLine);
            }
            // Labels sit 0.2 left of the axis with Far alignment, so their right ends point at the
            // 5 and 10 ticks; each label gets its own Font wrapper.
            var text5 = new EnText("5 m", baseOrigin + new Vector(-0.2, 5),
                5, new SharedObject<Font>(
                new Font("ＭＳＰゴシック", 1.0f, FontStyle.Regular, GraphicsUnit.Pixel)),
            _fontBrush);
            text5.Alignment = StringAlignment.Far;
            text5.LineAlignment = StringAlignment.Center;
            var text10 = new EnText("10 m", baseOrigin + new Vector(-0.2, 10),
                5,
                new SharedObject<Font>(
                    new Font("ＭＳＰゴシック", 1.0f, FontStyle.Regular, GraphicsUnit.Pixel)),
            _fontBrush);
            text10.Alignment = StringAlignment.Far;
            text10.LineAlignment = StringAlignment.Center;
            layer.Add(text5);
            layer.Add(text10);
        }

        private void addPeopleEntity(IEnLayer layer)
        {
            // Stick figure standing between x = -2 and -1.6: feet at y = 0, hip at (-1.8, 0.6),
            // torso up to 1.3, head centre at 1.5, and one arm from the torso middle (-1.8, 0.95)
            // to (-1.5, 1.1).
            Vector g1p1 = new Vector(-2.0, 0);
            Vector g1p3 = g1p1 + new Vector(0.4, 0);
            Vector g2p1 = Vector.Middle(g1p1, g1p3) + new Vector(0, 0.6);
            Vector g2p3 = g2p1 + new Vector(0, 0.7);
            Vector g3p1 = g2p3 + new Vector(0, 0.2);
            Vector g4p1 = Vector.Middle(g2p1, g2p3);
            Vector g4p2 = g4p1 + new Vector(0.3, 0.15);

            EnLine kagoLine1 = new EnLine(g1p1, g2p1, _peopleLinePen);
            // Adds to the _layer3 field, which AddPartialPlanAndLayers assigns before calling this
            // method, so that call order is required.
            _layer3.Add(kagoLine1);
            EnLine kagoLine2 = new EnLine(g1p3, g2p1, _peopleLinePen);
            _layer3.Add(kagoLine2);
            EnLine kagoLine3 = new EnLine(g2p1, g2p3, _peopleLinePen);
            _layer3.Add(kagoLine3);
            EnLine kagoLine4 = new EnLine(g4p1, g4p2, _peopleLinePen);
            _layer3.Add(kagoLine4);

            // 人間用の円
            EnEllipse kagoHeadEllipse = new EnEllipse(g3p1,
                new SizeD(0.2,0.2),Angle.FromDegrees(0), _peopleLinePen, _terrainBrush
                );

            _layer3.Add(kagoHeadEllipse);
        }

        public void AddKagoGridEntity(IEnLayer layer)
        {
            // Row i is shifted right by i * n1 so the 10 by 10 unit cells follow the 1 : N1 slope;
            // with n1 = 0.5, row 3 spans x = 1.5 to 11.5.
            double n1 = this.WorkData.N1;
            int height = 10;
            int width = 10;

            // This pen and brush are created on each call and shared only by this grid's cells:
            // the pen is dashed 4 on and 4 off, and the fill has alpha 20.
            SharedObject<Pen> gridPen =
                new SharedObject<Pen>(new Pen(Color.DarkGray, 1.0f));
            gridPen.Value.DashStyle = DashStyle.Custom;
            gridPen.Value.DashPattern = new float[] { 4, 4 };

            SharedObject<Brush> gridBrush =
                new SharedObject<Brush>(
                    new SolidBrush(Color.FromArgb(20, Color.Cyan)));

            for (int i = 0; i < height; i++)
            {
                for (int j = 0; j < width; j++)
                {
                    EnPolygon kagoPolygon =
                        DrawingUtils.GetKagoPolygon(j + i * n1, i, 1, 1, gridPen, gridBrush);
                    layer.Add(kagoPolygon);
                }
            }

            // width / 2 is integer division, giving 5, so the hint is centred at x = 10 * n1 + 5,
            // y = 10.5, which is where a row above the grid's top row would be centred.
            var guideText = new EnText("▼グリッド上をクリック",
                new Vector(width * n1 + width / 2, height + 0.5),
                5, this._commonFont, _fontBrush);
            guideText.Alignment = StringAlignment.Center;
            layer.Add(guideText);
        }

        private void addPaperGridEntity(IEnPartialView partialView)
        {
            // Outline of a 420 by 297 rectangle starting at the paper origin, the A3 landscape
            // size in millimetres.
            EnLine gridLine1 =
                new EnLine(new Vector(0, 0), new Vector(0, 297), _paperGridPen);
            EnLine gridLine2 =
                new EnLine(new Vector(0, 297), new Vector(420, 297), _paperGridPen);
            EnLine gridLine3
                = new EnLine(new Vector(420, 297), new Vector(420, 0), _paperGridPen);
            EnLine gridLine4
                = new EnLine(new Vector(420, 0), new Vector(0, 0), _paperGridPen);

            partialView.Add(gridLine1);
            partialView.Add(gridLine2);
            partialView.Add(gridLine3);
            partialView.Add(gridLine4);
        }

        private void addRetainingWallEntity(IEntityContainer<IEntity> partialView)
        {
            // Parallelogram with a 4-unit base from x = -1 to 3, leaning 5 units right over its
            // 10-unit height; the last point repeats the first to close it.
            EnPolygon retainingWallPolygon = new EnPolygon(
                new List<Vector>
                {
                    new Vector(-1, 0),
                    new Vector(4, 10),
                    new Vector(8, 10),
                    new Vector(3, 0),
                    new Vector(-1, 0)
                },_kagoPen,_kagoBrush);

            partialView.Add(retainingWallPolygon);
        }



        public void ChangeSlopeLineActive(bool value)
        {
            // Both branches build fresh pens, which are solid by default, so each re-applies the
            // 4-on, 2-off dashes; the active state draws pink at width 4 and the inactive state
            // grey at width 2.
            if (value)
            {
                // Swaps the Value inside each wrapper rather than the wrapper itself, because the
                // slope line and label built in addKagoSlopeLine were given these wrapper objects.
                this._slopeLinePen.Value
                    = new Pen(Color.DeepPink, 4.0f);
                this._slopeLineTextBrush.Value 
                    = new SolidBrush(Color.FromArgb(255, Color.DeepPink));

                _slopeLinePen.Value.DashStyle = DashStyle.Custom;
                _slopeLinePen.Value.DashPattern = new float[] { 4, 2 };
            }
            else
            {
                this._slopeLinePen.Value 
                    = new Pen(Color.DarkGray, 2.0f);
                this._slopeLineTextBrush.Value 
                    = new SolidBrush(Color.FromArgb(255, Color.DarkGray));

                _slopeLinePen.Value.DashStyle = DashStyle.Custom;
                _slopeLinePen.Value.DashPattern = new float[] { 4, 2 };
            }

            this._renderer.DrawEntities();
        }

        private void addKagoSlopeLine(IEnLayer layer)
        {
            double n1 = this.WorkData.N1;
            int h = 1;
            int v = 5;

            // The line runs from (-n1, 0) to (4 * n1, 5); with n1 = 0.5 that is (-0.5, 0) to (2,
            // 5). At height i the stack's left edge is at i * n1 and the line is at (i - 1) * n1,
            // so the line runs parallel to the edge, one n1 to its left.
            Vector startPoint
                = new Vector(0, 0) + new Vector(-h * n1, 0);

            Vector endPoint = startPoint + new Vector(h * v * n1, h * v);

            EnLine slopeLine = new EnLine(startPoint, endPoint, _slopeLinePen);
            Vector middlePoint = Vector.Middle(startPoint, endPoint);
            // A unit normal to the line, scaled to 0.1, moves the label off the line; the label's
            // angle follows the line's direction in degrees, so the text runs along the slope.
            Vector offsetVector 
                = Vector.Normalize(
                (endPoint - startPoint).Rotate(
                MathUtils.ToRadians(90))) * 0.1;
            Vector textPoint = middlePoint + offsetVector;
            // The label shows the current ratio, for example "N1 = 1 : 0.5".
            EnText slopeText = 
                new EnText($"N1 = 1 : {n1}", textPoint, 5, _commonFont,
                _slopeLineTextBrush);
            slopeText.Angle = MathUtils.ToDegrees(
                (endPoint - startPoint).Angle);

            slopeText.Alignment = StringAlignment.Center;
            slopeText.LineAlignment = StringAlignment.Near;

            layer.Add(slopeLine);
            layer.Add(slopeText);
        }

        private void addKagoEntity(IEntityContainer<IEntity> partialView)
        {
            double n1 = this.WorkData.N1;
            // Five rows of two unit boxes, each row shifted right by i * n1 as in the grid, so the
            // stack steps back along the slope; with n1 = 0.5 the top row spans x = 2 to 4.
            int rowCount = 5;

            // A new pen and brush on each call, the same colours as _kagoPen and _kagoBrush but
            // separate objects.
            SharedObject<Pen> pen =
                new SharedObject<Pen>(new Pen(Color.DarkSlateGray, 2.0f));
            SharedObject<Brush> brush =
                new SharedObject<Brush>(
                    new SolidBrush(Color.FromArgb(255, Color.DarkGray)));
            for (int i = 0; i < rowCount; i++)
            {
                for (int j = 0; j < 2; j++)
                {
                    EnPolygon kagoPolygon =
                        DrawingUtils.GetKagoPolygon(j + i * n1, i, 1, 1, pen, brush);
                    partialView.Add(kagoPolygon);
                }
            }
        }

        private void addGroundEntity(IEntityContainer<IEntity> partialView)
        {
            // Builds the ground as a closed outline by relative steps: start at (-100, 0), go
            // right 200, down 50, left 200 and up 50 back to (-100, 0), then add the first point
            // again. With groundSize at 200 by 50, the top edge lies on y = 0.
            Vector originPoint0 = new Vector(0.0f, 0.0f);
            Vector originPoint1 = new Vector(-groundSize.Width / 2, 0);
            Vector originPoint2 = new Vector(groundSize.Width, 0);
            Vector originPoint3 = new Vector(0, -groundSize.Height);
            Vector originPoint4 = new Vector(-groundSize.Width, 0);
            Vector originPoint5 = new Vector(0, groundSize.Height);
            List<Vector> polyLinePoint = new List<Vector>();
            polyLinePoint.Add(originPoint0 + originPoint1);
            polyLinePoint.Add(polyLinePoint.Last() + originPoint2);
            polyLinePoint.Add(polyLinePoint.Last() + originPoint3);
            polyLinePoint.Add(polyLinePoint.Last() + originPoint4);
            polyLinePoint.Add(polyLinePoint.Last() + originPoint5);
            polyLinePoint.Add(polyLinePoint[0]);
            partialView.Add(new EnPolygon(
                polyLinePoint,
                _terrainPen, _terrainBrush));
        }
    }
}
