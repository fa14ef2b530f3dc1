/*
 * Fixed-size about dialog that shows the product name, edition and version and closes with a
 * single OK button.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Dorlevel.Applications.FutonKago.Forms
{
    /// <summary>
    /// バージョン情報 (製品名、名称、版)。
    /// </summary>
    public class VersionInfoForm : Form
    {
        public VersionInfoForm()
        {
            Text = "バージョン情報";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(340, 150);
            // When Edition is empty, its line and line break are left out, so the version line
            // follows the name directly.
            Controls.Add(new Label
            {
                Location = new Point(20, 20),
                Size = new Size(300, 70),
                Font = new Font(Font.FontFamily, 11f),
                Text = ProductInfo.ApplicationName + "\n" + (ProductInfo.Edition == "" ? "" : ProductInfo.Edition + "\n") + "バージョン " + ProductInfo.Version,
            });
            var ok = new Button { Text = "OK", Location = new Point(245, 110), DialogResult = DialogResult.OK };
            Controls.Add(ok);
            // The same button is both the accept and the cancel button, so Enter and Esc each
            // close the dialog with DialogResult.OK.
            AcceptButton = CancelButton = ok;
        }
    }
}
