/*
 * Contract for objects that build drawing entities, fit them to a view rectangle, and render them
 * onto a Graphics through an IEntityRenderer.
 */
using Dorlevel.Drawing.Renderers;
using System.Drawing;

namespace Dorlevel.Applications.FutonKago.Forms.Drawers
{
    /// <summary>
    /// 図面描画エリアに図を作図するディレクター。
    /// </summary>
    public interface IDrawingDirector
    {
        IEntityRenderer Renderer { get; set; }

        bool CanRender { get; }

        void Render(Graphics g);

        void ClearEntities();

        void UpdateEntities();

        void ReMake(string objectName, object value = null);

        void FitView(Rectangle viewRectangle);

        void FitView2(Rectangle viewRectangle);

        Rectangle GetDrawingScreenRectangle();
    }
}
