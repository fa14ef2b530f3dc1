/*
 * Borderless start-up window, kept on top and centred on the screen. It shows the product name and
 * edition in large bold text, with a version line underneath.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Dorlevel.Applications.FutonKago.Forms
{
    /// <summary>
    /// 起動中に表示する画面 (製品名と版)。
    /// </summary>
    public class SplashForm : Form
    {
        public SplashForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            BackColor = Color.White;
            Size = new Size(420, 180);
            // Trim removes the trailing space left when Edition is empty, so the name stays
            // centred.
            Controls.Add(new Label
            {
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                Font = new Font(Font.FontFamily, 16f, FontStyle.Bold),
                Text = (ProductInfo.ApplicationName + " " + ProductInfo.Edition).Trim(),
            });
            Controls.Add(new Label
            {
                Dock = DockStyle.Bottom,
                Height = 40,
                TextAlign = ContentAlignment.MiddleCenter,
                Text = "Version " + ProductInfo.Version + "　起動しています...",
            });
            // With no border style the window has no frame, so a grey one-pixel rectangle is drawn
            // instead. Width - 1 and Height - 1 keep the right and bottom edges inside the 420 by
            // 180 surface.
            Paint += (s, e) => e.Graphics.DrawRectangle(Pens.Gray, 0, 0, Width - 1, Height - 1);
        }
    }
}
