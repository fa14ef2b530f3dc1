/*
 * Table dialog that converts bag weight to fill volume, for the current cage and for 1 to 4 t
 * bags. Each volume is the per-ton factor times the weight, rounded to three places. When a volume
 * box is passed, a substitute button writes the selected row's volume into it, clamped to the
 * box's range. With null, the dialog only shows the table and a close button.
 */
using ComponentFactory.Krypton.Toolkit;
using Dorlevel.Applications.FutonKago.Calc;
using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Geometry;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dorlevel.Applications.FutonKago.Forms.ReferenceForms
{
    /// <summary>
    /// 1袋当たりの中詰め材の容量の換算表 (容量 = 0.625 m³/t × 袋の重量)。
    /// 入力欄を渡された時 (手入力) は、選んだ行の容量を代入できます。
    /// </summary>
    public class BagMaterialReferenceForm2 : Form
    {
        private readonly ListView _list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false, GridLines = true };

        public BagMaterialReferenceForm2(FutonKagoApplicationData data, KryptonNumericUpDown volumeBox)
        {
            Text = "1袋当たりの中詰め材の容量";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(460, 230);
            _list.Columns.Add("袋材", 200);
            _list.Columns.Add("重量 (t)", 100, HorizontalAlignment.Right);
            _list.Columns.Add("容量 (m³)", 120, HorizontalAlignment.Right);
            // The rounded volume is kept in Tag as a double, so substitution uses the number
            // itself rather than parsing the formatted text. The same value feeds both the text
            // and Tag, so what is substituted matches what is shown.
            void add(string name, double ton) => _list.Items.Add(new ListViewItem(new[] { name, ton.ToString("0.000"), volume(ton).ToString("0.000") }) { Tag = volume(ton) });
            add("現在のかご (B×H×L×γc/10)", FutonKagoCalculator.GetWeightPerBlock(data));
            for (int t = 1; t <= 4; t++)
            {
                add(string.Format("袋材({0}t用)", t), t);
            }
            // The first row, the current cage, starts selected, so substitution works without a
            // click.
            _list.Items[0].Selected = true;
            var note = new Label { Dock = DockStyle.Top, Height = 28, Padding = new Padding(6, 0, 0, 0), TextAlign = ContentAlignment.MiddleLeft, Text = string.Format("容量 = {0} m³/t × 袋の重量 (t)", FutonKagoCalculator.BagMaterialVolumePerTon) };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
            var cancel = new Button { Text = volumeBox == null ? "閉じる" : "キャンセル", Size = new Size(90, 30), DialogResult = DialogResult.Cancel };
            buttons.Controls.Add(cancel);
            if (volumeBox != null)
            {
                var ok = new Button { Text = "代入", Size = new Size(90, 30) };
                ok.Click += (s, e) =>
                {
                    if (_list.SelectedItems.Count == 0) return;
                    // Tag is unboxed to double before the conversion to decimal. For example, a
                    // volume of 12.5 in a box limited to 10 becomes 10.
                    volumeBox.Value = Math.Min(Math.Max((decimal)(double)_list.SelectedItems[0].Tag, volumeBox.Minimum), volumeBox.Maximum);
                    DialogResult = DialogResult.OK;
                };
                buttons.Controls.Add(ok);
            }
            Controls.AddRange(new Control[] { _list, note, buttons });
            CancelButton = cancel;
        }

        private static double volume(double ton) => MathUtils.RoundOff(FutonKagoCalculator.BagMaterialVolumePerTon * ton, 3);
    }
}
