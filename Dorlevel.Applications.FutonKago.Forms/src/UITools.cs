/*
 * Walks a form's whole control tree and gives every Krypton numeric box an Enter handler. Enter
 * moves focus to the next tab stop, and Shift+Enter to the previous one.
 */
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Dorlevel.Applications.FutonKago.Forms
{
    /// <summary>
    /// 画面共通の操作
    /// </summary>
    public static class UITools
    {
        /// <summary>
        /// フォーム上の全ての数値入力ボックスで、Enter キーにより次のコントロールへ移動させる。
        /// </summary>
        public static void SetEnterEventToKryptonNumericUpDownOnForm(Form form)
        {
            if (form != null) setEnterEvent(form, form);
        }

        private static void setEnterEvent(Form form, Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                if (control is KryptonNumericUpDown)
                {
                    control.KeyDown += (s, e) =>
                    {
                        if (e.KeyCode != Keys.Enter) return;
                        form.SelectNextControl((Control)s, !e.Shift, true, true, true);
                        // SuppressKeyPress also keeps the Enter from producing a KeyPress in the
                        // box.
                        e.Handled = e.SuppressKeyPress = true;
                    };
                }
                // Recursion runs for every control, not only containers, so boxes nested in panels
                // or group boxes are reached as well.
                setEnterEvent(form, control);
            }
        }
    }
}
