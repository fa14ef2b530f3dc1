/*
 * Makes the mouse wheel move a Krypton numeric box by a caller-given step, clamped to the box's
 * range.
 */
using System;
using ComponentFactory.Krypton.Toolkit;

namespace Dorlevel.Applications.FutonKago.Forms
{
    /// <summary>
    /// 数値入力ボックスの拡張
    /// </summary>
    public static class KryptonNumericUpDownBoxExtender
    {
        /// <summary>
        /// マウスホイール 1 目盛りで値を step だけ増減させる（最小値・最大値の範囲内）。
        /// </summary>
        public static void AddMouseWheelEvent(this KryptonNumericUpDown box, decimal step)
        {
            box.MouseWheel += (s, e) =>
            {
                if (!box.Enabled || e.Delta == 0) return;
                // For example, with step 0.5, value 9.8 and Maximum 10, one notch up gives 10.3,
                // which is then clamped to 10.
                decimal value = box.Value + (e.Delta > 0 ? step : -step);
                box.Value = Math.Max(box.Minimum, Math.Min(box.Maximum, value));
                if (e is System.Windows.Forms.HandledMouseEventArgs h) h.Handled = true;
            };
        }
    }
}
