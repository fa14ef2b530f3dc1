/*
 * Abstract base for a line in the estimate, holding name, spec, unit, quantity, unit price,
 * amount, summary and an optional child table. The helpers classify each entry by its Name, Tani
 * or Tanka values.
 */
using System;

namespace Dorlevel.Applications.FutonKago.Esty
{
    // 見積書に掲載される項目
    public abstract class EstyEntry
    {
        #region プロパティ
        // 名称
        public abstract string Name { get; protected set; }
        // 規格
        public abstract string Kikaku { get;protected set; }
        // 単位
        public abstract string Tani { get; protected set; }
        // 数量
        public abstract double Quantity { get; set; }
        // 単価
        public abstract double Tanka { get; set; }
        // 金額
        public abstract double Money { get; }
        // 摘要
        public abstract string Summary { get; protected set; }
        // 変数へのアクセスを簡単にする
        public abstract EstyTable Table { get; set; }
        // 行の高さを変える(見積りアウトプット用)
        public abstract int RowHeight { get; protected set; }
        // 数量の小数点以下の桁
        public abstract int QuantityDecimalPlaces { get; protected set; }
        #endregion

        // 子アイテムの加算
        public virtual EstyEntry Add(EstyEntry entry)
        {
            // Entries that take no children keep this default, so calling Add on them throws.
            throw new ApplicationException("プログラムエラー");
        }
        // 合計または計
        public bool IsSum()
        {
            // Only the names 合計 and 計 mark total lines.
            if (Name != "合計" && Name != "計") return false;
            return true;
        }
        // 式
        public bool IsSet()
        {
            if (Tani != "式") return false;
            return true;
        }
        // 単価表
        public bool IsTanka()
        {
            // An entry counts as a unit-price line only when its Tanka is NaN.
            if (double.IsNaN(Tanka) == false) return false;
            return true;
        }
    }
}
