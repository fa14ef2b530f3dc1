/*
 * Builds and fills the result table shown on the drawing panel: a header row plus one row per
 * check. Create lays out every row once and tags each with a RowTag naming its check item and
 * tier. UpadteCells later walks the rows, reads each tag, writes the four texts and hides rows
 * whose check was not calculated. Create must run first, since only tagged rows are filled and the
 * bold font and red brush it adds are what UpadteCells selects by index.
 */
using System.Collections.Generic;
using System.Drawing;
using Dorlevel.Applications.FutonKago.Data;

namespace Dorlevel.Applications.FutonKago.Forms.Billboard
{
    /// <summary>
    /// 描画パネルに出す計算結果の表 (照査項目・計算値・許容値・判定) を作るクラス。
    /// </summary>
    public static class ResultDrawingTableCreator
    {
        /// <summary>
        /// Check item a row stands for; Sliding and Overturning get one row per tier, the other
        /// three one row each.
        /// </summary>
        private enum Item { Sliding, Overturning, Bearing, Compressive, Tractive }

        /// <summary>
        /// 基準書が許す最大の段数 (ProductInfo.GetBlockMaxNum)。編集中に段数が増えても行が足りるように用意しておく。
        /// </summary>
        private const int MaxRows = 20;

        /// <summary>
        /// 行が表す照査項目と段 (0 = 最下段)。
        /// </summary>
        private class RowTag
        {
            public Item Item;
            public int Row;
        }

        /// <summary>
        /// 表の行 (見出し + 照査項目) を作る。段毎の行は最大段数分作り、UpadteCells が計算された段だけを表示する。
        /// </summary>
        public static DrawingTable Create(FutonKagoApplicationData applicationData, FutonKagoApplicationResultData resultData)
        {
            List<RowTag> tags = new List<RowTag>();
            // At least MaxRows tier rows per item, more if the data already has more tiers.
            // Example: N = 3 gives 20 Sliding and 20 Overturning rows; N = 25 gives 25 of each.
            int checkedRows = System.Math.Max(applicationData.N, MaxRows);
            foreach (Item item in new[] { Item.Sliding, Item.Overturning })
            {
                for (int i = 0; i < checkedRows; i++)
                    tags.Add(new RowTag { Item = item, Row = i });
            }
            // The three single rows follow the per-tier rows, so with 20 tiers there are 43 tagged
            // rows.
            tags.Add(new RowTag { Item = Item.Bearing });
            tags.Add(new RowTag { Item = Item.Compressive });
            tags.Add(new RowTag { Item = Item.Tractive });

            // One extra row for the header at index 0; four columns for item, value, allowable and
            // verdict.
            DrawingTable table = new DrawingTable(tags.Count + 1, 4);
            // FontIndex 1 and BrushIndex 1 used in this class select this bold font and red brush
            // when the table starts with a single font and brush.
            table.Fonts.Add(new Font(table.Fonts[0], FontStyle.Bold));
            table.Brushes.Add(new SolidBrush(Color.Red));
            string[] headers = { "照査項目", "計算値", "許容値", "判定" };
            for (int c = 0; c < headers.Length; c++)
            {
                table[0, c].Text = headers[c];
                table[0, c].FontIndex = 1;
                table[0, c].Alignment = StringAlignment.Center;
            }
            // Tagged rows start at index 1, so tags[r] goes to row r + 1.
            for (int r = 0; r < tags.Count; r++)
            {
                DrawingRow row = table.Rows[r + 1];
                row.Tag = tags[r];
                row.Cells[1].Alignment = row.Cells[2].Alignment = StringAlignment.Far;
                row.Cells[3].Alignment = StringAlignment.Center;
                row.Cells[3].FontIndex = 1;
            }
            return table;
        }

        /// <summary>
        /// 計算結果をセルに書き込む。計算されていない項目の行は隠す。
        /// </summary>
        public static void UpadteCells(DrawingTable table, FutonKagoApplicationData applicationData, FutonKagoApplicationResultData resultData)
        {
            // In manual kago mode every calculated tier is shown with its tier number; otherwise
            // only tier 0 appears, with no suffix.
            bool manual = applicationData.KagoMethod == KagoMethodType.Manual;
            foreach (DrawingRow row in table.Rows)
            {
                RowTag tag = row.Tag as RowTag;
                if (tag == null)
                    continue;

                string name = null, value = "", allowable = "";
                bool safe = false;
                // Tier data is used only if that tier was calculated and, outside manual mode,
                // only for tier 0. Example: manual with EachRow.Count = 3 fills tiers 0 to 2,
                // while tiers 3 to 19 get null and are hidden.
                RowCalculationData each = tag.Row < resultData.EachRow.Count && (manual || tag.Row == 0)
                    ? resultData.EachRow[tag.Row] : null;
                string rowName = manual ? string.Format("({0}段目)", tag.Row + 1) : "";
                switch (tag.Item)
                {
                    case Item.Sliding:
                        if (each == null) break;
                        name = "滑動" + rowName;
                        value = "Fs=" + format(each.Sliding.Fs);
                        allowable = "≧" + format(applicationData.SlidingSafetyFactor, "0.00");
                        safe = each.Sliding.Safe;
                        break;
                    case Item.Overturning:
                        if (each == null) break;
                        name = "転倒" + rowName;
                        // The sign follows the symbol: for d the value must be at least the
                        // tolerance, for any other symbol at most.
                        string symbol = applicationData.GetSymbolDorE();
                        value = symbol + "=" + format(each.Overturning.DorE);
                        allowable = (symbol == "d" ? "≧" : "≦") + format(each.Overturning.ToleranceDorE);
                        safe = each.Overturning.Safe;
                        break;
                    case Item.Bearing:
                        name = "支持力";
                        // Bearing always gets a name, so its row is always visible; Donou and
                        // Rubblenet compare a safety factor, every other method compares QMax
                        // against qa.
                        if (applicationData.BearingCapacityEvaluateMethod == ReferencesBookType.Donou
                            || applicationData.BearingCapacityEvaluateMethod == ReferencesBookType.Rubblenet)
                        {
                            value = "Fs=" + format(resultData.Bearing.Fs);
                            allowable = "≧" + format(applicationData.BearingSafetyFactor, "0.00");
                        }
                        else
                        {
                            value = "q=" + format(resultData.Bearing.QMax);
                            allowable = "≦" + format(applicationData.SmallQa);
                        }
                        safe = resultData.Bearing.Safe;
                        break;
                    case Item.Compressive:
                        // For any other method name stays null and the row is hidden.
                        if (applicationData.CompressiveEvaluateMethod != ReferencesBookType.Donou
                            && applicationData.CompressiveEvaluateMethod != ReferencesBookType.Rubblenet) break;
                        name = "圧縮";
                        value = "Fs=" + format(resultData.Compressive.Fs);
                        allowable = "≧" + format(applicationData.CompressiveSafetyFactor, "0.00");
                        safe = resultData.Compressive.Safe;
                        break;
                    case Item.Tractive:
                        if (!applicationData.CalculatesTractive) break;
                        name = "掃流力";
                        value = "Dm=" + format(applicationData.Dm);
                        // A missing Dm2 counts as 0. Example: Dm1 = 0.12 and Dm2 null give ≧0.120.
                        allowable = "≧" + format(System.Math.Max(resultData.Tractive.Dm1, resultData.Tractive.Dm2 ?? 0));
                        safe = resultData.Tractive.Safe;
                        break;
                }
                // A null name hides the row and clears its texts, so values from an earlier update
                // do not linger.
                row.Visible = name != null;
                row.Cells[0].Text = name ?? "";
                row.Cells[1].Text = value;
                row.Cells[2].Text = allowable;
                row.Cells[3].Text = name == null ? "" : safe ? "OK" : "NG";
                row.Cells[3].BrushIndex = safe ? 0 : 1;
            }
        }

        /// <summary>
        /// Three decimals unless a pattern is given; infinities become ∞ or -∞. Example: 1.5 gives
        /// 1.500, or 1.50 with "0.00".
        /// </summary>
        private static string format(double value, string pattern = "0.000")
        {
            return double.IsInfinity(value) ? (value > 0 ? "∞" : "-∞") : value.ToString(pattern);
        }
    }
}
