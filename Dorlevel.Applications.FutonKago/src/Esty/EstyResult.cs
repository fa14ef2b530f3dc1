/*
 * Holds an estimate's spec text and its cost table. The total is taken from the last row named 合計,
 * or from the table sum when no such row exists.
 */
using System.Linq;

namespace Dorlevel.Applications.FutonKago.Esty
{
    /// <summary>
    /// 積算結果: 標準工事費用の表(行に号単価表がぶら下がる).
    /// </summary>
    public class EstyResult
    {
        public string EstySpec { get; set; }
        public EstyTable Table { get; set; }

        public EstyResult()
        {
            Init();
        }
        public void Init()
        {
            EstySpec = "";
            Table = new EstyTable();
        }
        /// <summary>
        /// 工事費の合計(合計行の金額。合計行がなければ表の金額).
        /// </summary>
        public int GetEstyMoney()
        {
            EstyEntry sum = Table.Rows.LastOrDefault(r => r.Name == "合計");
            // The cast to int truncates any fraction of the double money value.
            return (int)(sum != null ? sum.Money : Table.Money);
        }
    }
}
