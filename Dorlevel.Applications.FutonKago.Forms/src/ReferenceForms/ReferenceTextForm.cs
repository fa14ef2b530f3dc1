/*
 * Base for the reference dialogs: a fixed-size window with the given title, a white padded label
 * filling it with the text, and a close button docked at the bottom.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Dorlevel.Applications.FutonKago.Forms.ReferenceForms
{
    /// <summary>
    /// 解説文を表示して閉じるだけの参考画面の共通部分。
    /// </summary>
    public class ReferenceTextForm : Form
    {
        protected ReferenceTextForm(string title, string text)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(520, 320);
            var close = new Button { Text = "閉じる", Dock = DockStyle.Bottom, Height = 32, DialogResult = DialogResult.Cancel };
            // The close button is added after the label, so it is docked first and takes the
            // bottom strip; the label fills the rest.
            Controls.Add(new Label { Dock = DockStyle.Fill, Padding = new Padding(12), BackColor = Color.White, Text = text });
            Controls.Add(close);
            CancelButton = close;
        }
    }
}
