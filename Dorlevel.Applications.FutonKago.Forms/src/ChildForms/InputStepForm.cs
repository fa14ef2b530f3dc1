/*
 * Builds input steps declaratively: a subclass constructor calls group, number, check, radios and
 * nextColumn in display order, and a layout cursor stacks each row in the current frame. Every row
 * registers a load action and, optionally, an enable action; onLoadingApplicationData replays them
 * to show the temporary data. A user edit writes through the row's setter and calls changed, which
 * recalculates when HaveToRecalculate is set, reloads every row and requests a redraw.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Dorlevel.Applications.FutonKago.Data;

namespace Dorlevel.Applications.FutonKago.Forms.ChildForms
{
    /// <summary>
    /// 入力工程のフォーム: 枠ごとに「項目名・数値ボックス・単位」の行、チェック、ラジオボタンを縦に並べる。
    /// 各行は一時データの1項目を表示し、変更はすぐ一時データへ書き込んで再計算・再描画を要求する。
    /// 行の有効/無効は、計算がその項目を読むかどうか (データの条件) に従う。
    /// </summary>
    public class InputStepForm : ChildForm
    {
        private readonly List<Action> _loads = new List<Action>();
        private readonly List<Action> _enables = new List<Action>();
        /// <summary>
        /// True while load actions run, so programmatic value changes are not written back as
        /// edits.
        /// </summary>
        private bool _loading;
        private GroupBox _group;
        // 上端の帯 (フォーム名) の下から並べる
        private const int Top0 = 32;
        /// <summary>
        /// Layout cursor: _top is where the next frame starts, _left the current column, _bottom
        /// the lowest frame end over all columns.
        /// </summary>
        private int _top = Top0, _left = 8, _bottom;

        /// <summary>
        /// 新しい枠を始める。以降の行はこの枠に入る。
        /// </summary>
        protected void group(string text)
        {
            endGroup();
            // Starts 20 high to leave room for the caption; SetChildIndex 0 moves the frame to the
            // front of the z-order.
            _group = new GroupBox { Text = text, Location = new Point(_left, _top), Width = 340, Height = 20 };
            Controls.Add(_group);
            Controls.SetChildIndex(_group, 0);
        }

        private void endGroup()
        {
            if (_group == null) return;
            // Example: a frame with 3 rows at top 32 is 20 + 78 + 6 = 104 high, ends at 136, and
            // the next frame starts at 142.
            _group.Height += 6;
            _top = _group.Bottom + 6;
            _bottom = Math.Max(_bottom, _top);
        }

        /// <summary>
        /// 以降の枠を右の列に並べる。
        /// </summary>
        protected void nextColumn()
        {
            endGroup();
            // Cleared so the next group call does not end this frame again and add its padding
            // twice.
            _group = null;
            _top = Top0;
            _left += 348;
        }

        /// <summary>
        /// 全ての行を並べ終えたらフォームの大きさを決める (下に OK/キャンセル)。
        /// </summary>
        protected void endLayout()
        {
            endGroup();
            // Each column is 348 wide; 38 below the lowest frame leaves room for the OK and Cancel
            // row.
            ClientSize = new Size(_left + 348, _bottom + 38);
        }

        private T add<T>(T control, Func<FutonKagoApplicationData, bool> enabled) where T : Control
        {
            // Requires a prior group call; the row goes at the frame's current height and each row
            // adds 26.
            control.Top = _group.Height;
            _group.Controls.Add(control);
            _group.Height += 26;
            // The predicate is evaluated against the data current at refresh time, not at
            // construction.
            if (enabled != null) _enables.Add(() => control.Enabled = enabled(_tempolaryAppData));
            return control;
        }

        /// <summary>
        /// 数値の行。表示値 = データの値 × scale (長さは m のデータを mm で表示する)。
        /// </summary>
        protected KryptonNumericUpDown number(string label, string unit, decimal max, int decimals,
            Func<FutonKagoApplicationData, double> get, Action<FutonKagoApplicationData, double> set,
            Func<FutonKagoApplicationData, bool> enabled = null, double scale = 1, decimal min = 0)
        {
            var panel = add(new Panel { Left = 8, Size = new Size(326, 25) }, enabled);
            var box = new KryptonNumericUpDown { Location = new Point(190, 1), Width = 80, Minimum = min, Maximum = max, DecimalPlaces = decimals, Increment = decimals == 0 ? 1 : 0.1M };
            panel.Controls.Add(new Label { Text = label, Location = new Point(0, 4), Width = 188 });
            panel.Controls.Add(box);
            panel.Controls.Add(new Label { Text = unit, Location = new Point(274, 4), AutoSize = true });
            // Rounded to the box's decimals and clamped to its range before assignment. Example:
            // scale 1000, 0 decimals, max 100000 and data 123.4567 give 123456.7, rounded 123457,
            // shown as 100000; the data keeps 123.4567 until the user edits.
            _loads.Add(() => box.Value = Math.Min(max, Math.Max(min, (decimal)Math.Round(get(_tempolaryAppData) * scale, decimals))));
            // Dividing by scale stores the data unit: 2500 shown with scale 1000 is stored as 2.5.
            box.ValueChanged += (s, e) => { if (!_loading) { set(_tempolaryAppData, (double)box.Value / scale); changed(); } };
            return box;
        }

        protected CheckBox check(string text, Func<FutonKagoApplicationData, bool> get, Action<FutonKagoApplicationData, bool> set,
            Func<FutonKagoApplicationData, bool> enabled = null)
        {
            var box = add(new CheckBox { Text = text, Left = 10, Width = 320 }, enabled);
            _loads.Add(() => box.Checked = get(_tempolaryAppData));
            box.CheckedChanged += (s, e) => { if (!_loading) { set(_tempolaryAppData, box.Checked); changed(); } };
            return box;
        }

        /// <summary>
        /// 1項目を選ぶラジオボタン群 (1行に1つ)。
        /// </summary>
        protected void radios<T>(Func<FutonKagoApplicationData, T> get, Action<FutonKagoApplicationData, T> set, params KeyValuePair<string, T>[] items)
        {
            foreach (var item in items)
            {
                var radio = add(new RadioButton { Text = item.Key, Left = 10, Width = 320 }, null);
                _loads.Add(() => radio.Checked = Equals(get(_tempolaryAppData), item.Value));
                // Unchecking also raises CheckedChanged; only the newly checked radio writes its
                // value.
                radio.CheckedChanged += (s, e) => { if (!_loading && radio.Checked) { set(_tempolaryAppData, item.Value); changed(); } };
            }
        }

        protected static KeyValuePair<string, T> item<T>(string text, T value)
        {
            return new KeyValuePair<string, T>(text, value);
        }

        protected override void onLoadingApplicationData(FutonKagoApplicationData tempolaryAppData, FutonKagoApplicationResultData tempolaryResultData)
        {
            _loading = true;
            _loads.ForEach(a => a());
            _enables.ForEach(a => a());
            _loading = false;
        }

        private void changed()
        {
            HasChangedInputData = true;
            if (HaveToRecalculate)
            {
                onRequestCalculate();
            }
            // 計算が書き戻した値 (δ、試行すべり角の範囲、水中単位体積重量など) を表示し直す
            onLoadingApplicationData(_tempolaryAppData, _tempolaryResultData);
            onRequestChangeDrawing();
        }

        protected override void onSavingApplicationData(FutonKagoApplicationData tempolaryAppData, FutonKagoApplicationResultData tempolaryResultData, ref bool cancelSaving)
        {
            // Saving always recalculates and redraws, whatever HaveToRecalculate says, and never
            // sets cancelSaving.
            onRequestCalculate();
            onRequestChangeDrawing();
        }
    }
}
