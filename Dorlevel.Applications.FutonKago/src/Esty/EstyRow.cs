/*
 * A single estimate line. Money rounds the quantity to QuantityDecimalPlaces, multiplies it by
 * Tanka, and rounds the product to whole yen. A row whose IsTanka() is true carries only a
 * quantity and reports NaN money, so EstyTable.Money leaves it out.
 */
using Dorlevel.Geometry;

namespace Dorlevel.Applications.FutonKago.Esty
{
    /// <summary>
    /// 見積書の行. 単価が NaN の行は単価表の値(1袋当り等)を数量に持つだけで金額を持たない.
    /// </summary>
    public class EstyRow : EstyEntry
    {
        public const double NaN = double.NaN;

        public override string Name { get; protected set; }
        public override string Kikaku { get; protected set; }
        public override string Tani { get; protected set; }
        public override double Quantity { get; set; }
        public override double Tanka { get; set; }
        public override string Summary { get; protected set; }
        public override EstyTable Table { get; set; }
        public override int RowHeight { get; protected set; }
        /// <summary>
        /// 数量の小数点以下の桁(EstyCalc.DECP_*; DECP_DEFAULT は丸めない).
        /// </summary>
        public override int QuantityDecimalPlaces { get; protected set; }
        public KindOfEstyMachineRent? MachineRent { get; private set; }

        /// <summary>
        /// 金額 = 数量(桁で四捨五入) × 単価, 円に四捨五入.
        /// </summary>
        public override double Money
        {
            get
            {
                if (IsTanka()) return double.NaN;
                // A negative QuantityDecimalPlaces skips the quantity rounding. With the summary's
                // rounding, quantity 2.345 at 2 places becomes 2.35, and at tanka 1000 that gives
                // 2350.
                double q = QuantityDecimalPlaces < 0 ? Quantity : MathUtils.RoundOff(Quantity, QuantityDecimalPlaces, 1e-10);
                return MathUtils.RoundOff(q * Tanka, 0, 1e-10);
            }
        }

        /// <summary>
        /// Fixes the row height at 1 and leaves MachineRent null.
        /// </summary>
        public EstyRow(string name, string kikaku, string tani, double quantity, double tanka, string summary, int decimalPlaces)
            : this(name, kikaku, tani, quantity, tanka, summary, decimalPlaces, 1)
        {
        }
        public EstyRow(string name, string kikaku, string tani, double quantity, double tanka, string summary, int decimalPlaces, int rowHeight)
        {
            Name = name;
            Kikaku = kikaku;
            Tani = tani;
            Quantity = quantity;
            Tanka = tanka;
            Summary = summary;
            QuantityDecimalPlaces = decimalPlaces;
            RowHeight = rowHeight;
        }
        /// <summary>
        /// Also fixes the row height at 1; this is the only constructor that sets MachineRent.
        /// </summary>
        public EstyRow(string name, string kikaku, string tani, double quantity, double tanka, string summary, int decimalPlaces, KindOfEstyMachineRent kind)
            : this(name, kikaku, tani, quantity, tanka, summary, decimalPlaces, 1)
        {
            MachineRent = kind;
        }

        /// <summary>
        /// 単価表(号単価表)をこの行にぶら下げる.
        /// </summary>
        public void Add(EstyTable table)
        {
            // Replaces any table attached earlier instead of adding a second one.
            Table = table;
        }
    }
}
