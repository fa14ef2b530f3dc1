/*
 * Shared helpers for FarPoint spreads: default input settings, reading a cell as a number, and
 * clearing the active cell on Delete.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;

namespace Dorlevel.Applications.FutonKago.Forms
{
    /// <summary>
    /// スプレッドの共通処理
    /// </summary>
    public static class SprdUtils
    {
        /// <summary>
        /// 入力用スプレッドの共通設定（行・列ヘッダーの表示、横スクロールバー、単一セル選択、入力で置き換え）
        /// </summary>
        public static void SetDefaultSpread(FpSpread spread, bool rowHeaderVisible, bool columnHeaderVisible, bool horizontalScrollBar)
        {
            SheetView sheet = spread.ActiveSheet;
            sheet.RowHeader.Visible = rowHeaderVisible;
            sheet.ColumnHeader.Visible = columnHeaderVisible;
            sheet.SelectionPolicy = SelectionPolicy.Single;
            spread.HorizontalScrollBarPolicy = horizontalScrollBar ? ScrollBarPolicy.AsNeeded : ScrollBarPolicy.Never;
            spread.EditModeReplace = true;
        }

        /// <summary>
        /// セルの数値（空欄・数値でない場合は 0）
        /// </summary>
        public static double GetText(FpSpread spread, int row, int col)
        {
            Cell cell = spread.ActiveSheet.Cells[row, col];
            // Non-string IConvertible values, such as double or int, are converted directly.
            // Strings and null fall through to parsing the displayed text, where empty or
            // non-numeric text gives 0.
            if (cell.Value is IConvertible && !(cell.Value is string))
                return Convert.ToDouble(cell.Value);
            double value;
            // NumberStyles.Any with the current culture allows group separators and signs. For
            // example, "1,234.5" reads as 1234.5 under an English culture.
            return double.TryParse(cell.Text, NumberStyles.Any, CultureInfo.CurrentCulture, out value) ? value : 0;
        }

        /// <summary>
        /// Delete キーで、ロックされていないアクティブセルを空にする。
        /// </summary>
        public static void KeyDownDelete(FpSpread spread, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Delete) return;
            Cell cell = spread.ActiveSheet.ActiveCell;
            // Locked cells keep their value, but the key is marked handled either way.
            if (!cell.Locked) cell.Value = null;
            e.Handled = true;
        }
    }
}
