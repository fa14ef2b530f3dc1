/*
 * Lets the user choose how to save or load unit price and labour settings. Four buttons each carry
 * an operation and whether the shared common file is used. Choosing a button records Result and
 * FilePath and closes with OK, after asking for a file when the common file isn't used. Closing
 * any other way leaves Result at None.
 */
using Dorlevel.Applications.FutonKago.Data;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Dorlevel.Applications.FutonKago.Forms.ChildForms
{
    /// <summary>
    /// 単価・歩掛ファイルの保存・読み込みの選択画面。選んだ操作 (Result) とファイル (FilePath) を返します。
    /// </summary>
    public class TankaFileForm : Form
    {
        public enum SelResult
        {
            None,
            FileSave,
            FileLoadCommon,
            FileLoadSelect,
        }

        /// <summary>
        /// Stays None unless a button completes its choice.
        /// </summary>
        public SelResult Result { get; private set; } = SelResult.None;

        public string FilePath { get; private set; }

        public TankaFileForm(ReferencesBookType book)
        {
            Text = "単価・歩掛ファイル";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            var panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoSize = true, Padding = new Padding(10) };
            panel.Controls.Add(new Label
            {
                Text = "基準書: " + TankaSettingFile.GetFixedExplain(TankaSettingFile.GetTankaType(book)),
                ForeColor = TankaSettingFile.GetColor(book),
                AutoSize = true,
                Margin = new Padding(3, 3, 3, 10),
            });
            // Checked once when the form is built; loading from the common file is disabled if
            // that file is missing.
            var hasCommon = File.Exists(TankaSettingFile.CommonFilePath);
            // Each button captures its own operation and common flag for choose.
            void add(string text, SelResult result, bool common, bool enabled = true)
            {
                var button = new Button { Text = text, Width = 280, Height = 30, Enabled = enabled };
                button.Click += (s, e) => choose(result, common);
                panel.Controls.Add(button);
            }
            add("基準書共通ファイルに保存", SelResult.FileSave, true);
            // Both save buttons return FileSave; only the path tells them apart.
            add("ファイルを指定して保存...", SelResult.FileSave, false);
            add("基準書共通ファイルから読み込み", SelResult.FileLoadCommon, true, hasCommon);
            add("ファイルを指定して読み込み...", SelResult.FileLoadSelect, false);
            var cancel = new Button { Text = "キャンセル", Width = 280, Height = 30, DialogResult = DialogResult.Cancel, Margin = new Padding(3, 10, 3, 3) };
            panel.Controls.Add(cancel);
            CancelButton = cancel;
            Controls.Add(panel);
        }

        private void choose(SelResult result, bool common)
        {
            // Common buttons use this path unchanged.
            var path = TankaSettingFile.CommonFilePath;
            if (!common)
            {
                // FileSave opens a save dialog; both load choices open an open dialog.
                FileDialog dialog = result == SelResult.FileSave ? (FileDialog)new SaveFileDialog() : new OpenFileDialog();
                using (dialog)
                {
                    dialog.Filter = TankaSettingFile.Filter;
                    if (dialog.ShowDialog(this) != DialogResult.OK)
                    {
                        // Cancelling the file dialog leaves the form open with Result unchanged.
                        return;
                    }
                    path = dialog.FileName;
                }
            }
            Result = result;
            FilePath = path;
            // Setting DialogResult closes the modal form.
            DialogResult = DialogResult.OK;
        }
    }
}
