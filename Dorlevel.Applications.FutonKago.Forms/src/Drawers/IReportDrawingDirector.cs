/*
 * Extends the drawing contract with an image to render into and an AddEntities step;
 * ReportFiguresForm.Draw calls both.
 */
using System.Drawing;

namespace Dorlevel.Applications.FutonKago.Forms.Drawers
{
    /// <summary>
    /// 帳票用の画像に図を作図するディレクター。
    /// </summary>
    public interface IReportDrawingDirector : IDrawingDirector
    {
        Image OutputImage { get; }

        void AddEntities();
    }
}
