/*
 * An ordered list of estimate entries. Money sums the money of every row whose IsTanka() is false,
 * and MoneyTanka spreads that sum over n units.
 */
using System.Collections.Generic;
using System.Linq;
using Dorlevel.Geometry;

namespace Dorlevel.Applications.FutonKago.Esty
{
    /// <summary>
    /// 見積書の表(標準工事費用、号単価表).
    /// </summary>
    public class EstyTable
    {
        public string TableName1 { get; set; } = "";
        public string TableName2 { get; set; } = "";
        public string TableNote { get; set; } = "";
        /// <summary>
        /// 行(追加順).
        /// </summary>
        public List<EstyEntry> Rows { get; } = new List<EstyEntry>();
        /// <summary>
        /// 金額: 行の金額の和(計の行を含む、単価表の行(単価NaN)を除く).
        /// </summary>
        public double Money
        {
            get { return Rows.Where(r => !r.IsTanka()).Sum(r => r.Money); }
        }

        public void Add(EstyEntry entry)
        {
            Rows.Add(entry);
        }
        /// <summary>
        /// n 単位当りの金額(円に四捨五入).
        /// </summary>
        public double MoneyTanka(double n)
        {
            // For example, Money 10000 with n = 3 gives 3333.33…, which rounds to 3333.
            return MathUtils.RoundOff(Money / n, 0, 1e-10);
        }
    }
}
