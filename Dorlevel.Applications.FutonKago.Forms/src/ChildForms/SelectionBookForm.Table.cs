/*
 * Builds the comparison table of reference books and makes its custom column editable only while
 * no fixed book is selected. Choosing a method in a custom combo writes the form into the working
 * data, then requests a recalculation and redraw when one is needed.
 */
using System.Drawing;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Dorlevel.Applications.FutonKago.Data;

namespace Dorlevel.Applications.FutonKago.Forms.ChildForms
{
    public partial class SelectionBookForm
    {
        /// <summary>
        /// 基準書の比較表を作る（列 1-2 道路土工、3 耐候性大型土のう、4 ラブルネット、5 じゃかご、6 カスタム）
        /// </summary>
        private void makeBookTable()
        {
            SheetView sheet = fpSpread1_Sheet1;
            // In each row the first entry is the condition label and the rest go to the book
            // columns. Only the header row has an entry for the custom column; its cells below are
            // set up as combos afterwards.
            string[][] table =
            {
                new[] { "条件　＼　文献", "道路土工", "耐候性大型土のう", "ラブルネット", "じゃかご", "カスタム" },
                new[] { "かごの型式", "仮想擁壁", "かごを配置", "かごを配置", "かごを配置" },
                new[] { "分割積み（段毎の照査）", "しない", "する", "しない", "しない" },
                new[] { "滑動", "安全率 1.5", "安全率 1.2", "安全率 1.2", "安全率 1.5" },
                new[] { "転倒", "e ≦ B/6", "e ≦ B/3", "e ≦ B/3", "安全率 1.5\ne ≦ B/6" },
                new[] { "地耐力", "地盤反力 ≦ qa", "安全率 2.0", "安全率 2.0", "地盤反力 ≦ qa" },
                new[] { "圧縮", "照査しない", "安全率 1.5", "安全率 3.0", "照査しない" },
                new[] { "引張（掃流）", "照査しない", "照査しない", "照査しない", "掃流力（水位を考慮する場合）" },
                new[] { "最大段数", "20 段", "10 段", "20 段", "20 段" },
                new[] { "標準寸法", "H1 = 4 m\nB1 = 2 m", "1.0 m × 1.0 m", "0.4 m × 2.0 m", "0.5 m × 1.2 m" },
            };
            sheet.DefaultStyle.Locked = true;
            // Rows 0 to 9 and columns 0 to 6 cover the whole table, including the custom column.
            sheet.Cells[0, 0, 9, 6].CellType = new TextCellType { Multiline = true, WordWrap = true };
            sheet.Cells[0, 0, 9, 6].HorizontalAlignment = CellHorizontalAlignment.Center;
            sheet.Cells[0, 0, 9, 6].VerticalAlignment = CellVerticalAlignment.Center;
            sheet.Cells[0, 0, 0, 6].BackColor = ProductInfo.Spread_HederColor;
            sheet.Cells[0, 0, 9, 0].BackColor = ProductInfo.Spread_HederColor;
            for (int r = 0; r < table.Length; r++)
            {
                sheet.Cells[r, 0].Value = table[r][0];
                // 道路土工は 1-2 列を結合
                sheet.Cells[r, 1].ColumnSpan = 2;
                for (int i = 1; i < table[r].Length; i++)
                    sheet.Cells[r, i == 1 ? 1 : i + 1].Value = table[r][i];
                sheet.Rows[r].Height = 43;
            }
            sheet.Columns[0].Width = 150;
            sheet.Columns[1, 2].Width = 75;
            sheet.Columns[3, 5].Width = 145;
            // カスタムの照査方法（"0"/"1"/"2"）
            for (int r = 2; r <= 7; r++)
                sheet.Cells[r, 6].CellType = new ComboBoxCellType { Items = r == 2 || r == 3 || r == 7 ? new[] { "0", "1" } : new[] { "0", "1", "2" } };
        }

        /// <summary>
        /// カスタムの照査方法のセルは、カスタムを選んだときだけ入力できる。
        /// </summary>
        private void lockCell()
        {
            // Editable only while selectingBook is None; any fixed book locks these cells.
            fpSpread1_Sheet1.Cells[2, 6, 7, 6].Locked = selectingBook != ReferencesBookType.None;
        }

        /// <summary>
        /// カスタムの照査方法を選んだ時
        /// </summary>
        private void fpSpread1_ComboSelChange(object sender, EditorNotifyEventArgs e)
        {
            if (_cancelEvent) return;
            HasChangedInputData = true;
            setFormInWorkApplicationData();
            // The change is stored either way; recalculation and redraw happen only when
            // HaveToRecalculate is set.
            if (HaveToRecalculate)
            {
                onRequestCalculate();
                onRequestChangeDrawing();
            }
        }
    }
}
