/*
 * Saves or deletes this machine's default unit price, labour and estimate-condition files. There
 * is always one checkbox for the shared unit prices, plus one for the reference book's own type
 * unless that type is All. The OK button saves the current setting to each checked type's default
 * file, and the delete button removes those files. Both then close the form with OK.
 */
using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Applications.FutonKago.Esty;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Dorlevel.Applications.FutonKago.Forms.ChildForms
{
    /// <summary>
    /// 単価・歩掛・積算条件の既定値設定画面。チェックした部分の現在の値を、この端末で新規作成・サンプルを開いた時の既定値として保存 (または既定値を削除) します。
    /// </summary>
    public class TankaFixedForm : Form
    {
        private readonly TankaSetting _setting;
        /// <summary>
        /// Maps each offered type to its checkbox so apply can find which ones are ticked.
        /// </summary>
        private readonly Dictionary<ETankaType, CheckBox> _checks = new Dictionary<ETankaType, CheckBox>();

        public TankaFixedForm(ReferencesBookType book, TankaSetting setting)
        {
            _setting = setting;
            Text = "単価・歩掛・積算条件の既定値設定";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            var panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoSize = true, Padding = new Padding(10) };
            panel.Controls.Add(new Label { Text = "現在の値をこの端末の既定値にします。", AutoSize = true });
            // For example, a book whose type is All gets only the unit price checkbox.
            var types = new List<ETankaType> { ETankaType.Tanka };
            if (TankaSettingFile.GetTankaType(book) != ETankaType.All)
            {
                types.Add(TankaSettingFile.GetTankaType(book));
            }
            foreach (var type in types)
            {
                var check = new CheckBox
                {
                    Text = TankaSettingFile.GetFixedExplain(type) + (type == ETankaType.Tanka ? "" : "歩掛・積算条件")
                        + (File.Exists(TankaSettingFile.GetFixedFilePath(type)) ? "（既定値あり）" : ""),
                    Checked = true,
                    AutoSize = true,
                };
                _checks.Add(type, check);
                panel.Controls.Add(check);
            }
            var buttons = new FlowLayoutPanel { AutoSize = true, WrapContents = false, Margin = new Padding(0, 10, 0, 0) };
            var ok = new Button { Text = "既定値に設定", Size = new Size(110, 30) };
            // Each checked type is saved with the current time as its stamp.
            ok.Click += (s, e) => apply(type => TankaSettingFile.Save(TankaSettingFile.GetFixedFilePath(type), type, _setting, DateTime.Now.ToString()));
            var delete = new Button { Text = "既定値を削除", Size = new Size(110, 30) };
            // File.Delete doesn't throw when the file is already missing.
            delete.Click += (s, e) => apply(type => File.Delete(TankaSettingFile.GetFixedFilePath(type)));
            var cancel = new Button { Text = "キャンセル", Size = new Size(90, 30), DialogResult = DialogResult.Cancel };
            buttons.Controls.AddRange(new Control[] { ok, delete, cancel });
            panel.Controls.Add(buttons);
            CancelButton = cancel;
            Controls.Add(panel);
        }

        private void apply(Action<ETankaType> action)
        {
            // Unchecked types are skipped. With nothing checked the form still closes with OK and
            // nothing is written.
            foreach (var type in _checks.Where(c => c.Value.Checked).Select(c => c.Key))
            {
                action(type);
            }
            DialogResult = DialogResult.OK;
        }
    }
}
