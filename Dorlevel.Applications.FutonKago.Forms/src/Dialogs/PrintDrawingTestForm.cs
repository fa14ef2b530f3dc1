/*
 * Shows the output image of a report drawing director, made by a caller-supplied factory, at its
 * own size. Nothing here builds or renders entities, so the picture is whatever the factory left
 * in OutputImage.
 */
using Dorlevel.Applications.FutonKago.Forms.Drawers;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dorlevel.Applications.FutonKago.Forms
{
    /// <summary>
    /// 開発ツール: 渡された関数で印刷用の図を描き、その出力画像を表示します。
    /// </summary>
    public class PrintDrawingTestForm : Form
    {
        public PrintDrawingTestForm(Func<IReportDrawingDirector> drawing)
        {
            Text = "印刷用の図のテスト";
            var image = drawing().OutputImage;
            ClientSize = image.Size;
            Controls.Add(new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, Image = image, BackColor = Color.White });
        }
    }
}
