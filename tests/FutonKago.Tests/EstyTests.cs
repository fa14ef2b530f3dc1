/*
 * Tests the cost estimate built by EstyCalc from a calculated wall. Wall fills the input and runs
 * FutonKagoCalculator on it; EstyCalc.Calc then returns a table whose rows may each hang a nested
 * price table. Tables walks those nested tables depth-first, which is the order their 1号, 2号
 * numbering is checked in. Row rounding and NaN handling are tested directly on a hand-built
 * EstyTable.
 */
using System.Collections.Generic;
using System.Linq;
using Dorlevel.Applications.FutonKago.Calc;
using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Applications.FutonKago.Esty;
using Dorlevel.Geometry;
using Xunit;

namespace FutonKago.Tests
{
    public class EstyTests
    {
        // A stacked gravity wall (RowN 3,2,1) calculated as the program does before the estimate.
        static FutonKagoApplicationData Wall(ReferencesBookType book, double h = 0.5, double b = 1.2)
        {
            var d = new FutonKagoApplicationData { KagoMethod = KagoMethodType.Manual, Q = 0, H = h, B = b, AutoCalculateBagMaterialVolume = true };
            // All evaluation methods follow the same reference book as the wall type.
            d.ReferenceBook = d.SlidingEvaluateMethod = d.OverturningEvaluateMethod = d.BearingCapacityEvaluateMethod =
                d.CompressiveEvaluateMethod = d.TractiveEvaluateMethod = book;
            // Jakago gets a fixed length of 2 with automatic length off.
            if (book == ReferencesBookType.Jakago) { d.L = 2; d.AutoCalculateL = false; }
            // Called only for its effect on d; the result is not kept.
            new FutonKagoCalculator().Calc(d);
            return d;
        }

        /// <summary>
        /// Returns the fill material's price row itself, so a test can change its Tanka in place
        /// and see the next estimate follow; Jakago and any other book take the default branch.
        /// </summary>
        static TankaRow FillPrice(FutonKagoApplicationData d)
        {
            switch (d.ReferenceBook)
            {
                case ReferencesBookType.Donou: return d.TankaSetting.Donou.Tanka.GetAt((int)BugaDonou.ETanka.Dosha);
                case ReferencesBookType.Rubblenet: return d.TankaSetting.Rubblenet.Tanka.GetAt((int)BugaRubblenet.ETanka.Nakazume);
                default: return d.TankaSetting.Jakago.Tanka.GetAt((int)BugaJakago.ETanka.Tumeishi);
            }
        }

        /// <summary>
        /// Pre-order: each row's table, then that table's own nested tables, recursively.
        /// </summary>
        static IEnumerable<EstyTable> Tables(EstyTable t) =>
            t.Rows.Where(r => r.Table != null).SelectMany(r => new[] { r.Table }.Concat(Tables(r.Table)));

        [Theory]
        [InlineData(ReferencesBookType.Donou, "中詰め材")]
        [InlineData(ReferencesBookType.Rubblenet, "中詰め石")]
        [InlineData(ReferencesBookType.Jakago, "詰石")]
        public void Calc_TotalAndFillRowFollowPricesAndWallQuantities(ReferencesBookType book, string fillRow)
        {
            var d = Wall(book);
            var res = new EstyCalc().Calc(d);
            var fill = res.Table.Rows.Single(r => r.Name == fillRow);
            int total = new EstyCalc().GetEstyMoney(d);

            // The fill quantity is the wall's kagoContentsNumber text parsed, to 9 decimals.
            Assert.Equal(double.Parse(d.kagoContentsNumber), fill.Quantity, 9);
            Assert.Equal(FillPrice(d).Tanka, fill.Tanka);
            // The total equals the sum of all non-sum rows and the last row's money.
            Assert.Equal(res.Table.Rows.Where(r => !r.IsSum()).Sum(r => r.Money), total);
            Assert.Equal(total, res.Table.Rows.Last().Money);

            // Raising the fill price by 100 yen must raise the total by quantity × 100, within 6
            // decimals.
            FillPrice(d).Tanka += 100;
            Assert.Equal(total + fill.Quantity * 100, new EstyCalc().GetEstyMoney(d), 6);
        }

        // Removal hangs its own numbered tables on after the making/setting ones (1号, 2号, ... with no gap).
        [Theory]
        [InlineData(ReferencesBookType.Donou, false, false, 4)]
        [InlineData(ReferencesBookType.Donou, true, false, 6)]
        [InlineData(ReferencesBookType.Donou, true, true, 4)]
        [InlineData(ReferencesBookType.Rubblenet, false, false, 3)]
        [InlineData(ReferencesBookType.Rubblenet, true, false, 4)]
        [InlineData(ReferencesBookType.Jakago, false, false, 4)]
        public void Calc_RemovalAddsItsTables(ReferencesBookType book, bool separateSetting, bool above6m, int tables)
        {
            var d = Wall(book);
            var input = d.EstyInput;
            // Both process settings are set whichever book is tested.
            input.DonouProcess = separateSetting ? EstyDonouProcess.Make : EstyDonouProcess.MakeSetting;
            input.DonouCondition = above6m ? EstyDonouCondition.Above6m : EstyDonouCondition.Under6m;
            input.RubblenetProcess = separateSetting ? EstyRubblenetProcess.Make : EstyRubblenetProcess.MakeSetting;
            // Estimated once without and once with removal to compare numbering and totals.
            var without = new EstyCalc().Calc(d);
            input.CalcRemoveCost = true;
            var with = new EstyCalc().Calc(d);

            var removal = with.Table.Rows.Single(r => r.Name.Contains("撤去"));
            // The removal table takes the next number after all existing tables; for Donou
            // making-and-setting, 3 tables exist, so removal is 4号単価表.
            Assert.Equal(Tables(without.Table).Count() + 1 + "号単価表", removal.Table.TableName1);
            // Numbers run 1 to the expected count with no gap, in depth-first order.
            Assert.Equal(Enumerable.Range(1, tables).Select(i => i + "号単価表"), Tables(with.Table).Select(t => t.TableName1));
            // Every row with a table names that table in its Summary.
            Assert.All(with.Table.Rows.Concat(Tables(with.Table).SelectMany(t => t.Rows)).Where(r => r.Table != null),
                r => Assert.Equal(r.Summary, r.Table.TableName1));
            Assert.Equal(removal.Quantity * removal.Tanka, removal.Money);
            // Removal only adds its own money to the total.
            Assert.Equal(without.GetEstyMoney() + removal.Money, with.GetEstyMoney());
        }

        // A ラブルネット row given no backhoe (no driver, fuel or machine), or no daily output, prices the work without the
        // backhoe table; removal included.
        [Theory]
        [InlineData(EstyRubblenetProcess.MakeSetting, false)]
        [InlineData(EstyRubblenetProcess.Make, false)]
        [InlineData(EstyRubblenetProcess.Make, true)]
        public void Calc_RubblenetRowWithoutBackhoeLeavesOutItsTable(EstyRubblenetProcess process, bool noDailyOutput)
        {
            var d = Wall(ReferencesBookType.Rubblenet);
            d.EstyInput.RubblenetProcess = process;
            d.EstyInput.CalcRemoveCost = true;
            var rubble = d.TankaSetting.Rubblenet;
            for (int i = 0; i < rubble.Count; i++)
            {
                var row = rubble.GetCommonRow(i);
                // Daily output is set to zero while the driver, fuel and machine costs stay
                // non-zero, isolating the daily-output case.
                if (noDailyOutput) { row.ConstructPerDay = 0; row.BackhoeStaffDriverS = 1; row.BackhoeFuel = 117; row.BackhoeMachineCosts = 1.41; }
                else row.BackhoeStaffDriverS = row.BackhoeFuel = row.BackhoeMachineCosts = 0;
            }
            var res = new EstyCalc().Calc(d);

            // No nested table may carry the backhoe daily-price name.
            Assert.DoesNotContain("バックホウ運転1日当り単価表", Tables(res.Table).Select(t => t.TableName2));
            // The total still equals the sum of the non-sum rows without the backhoe table.
            Assert.Equal(res.Table.Rows.Where(r => !r.IsSum()).Sum(r => r.Money), res.GetEstyMoney());
        }

        // The price per bag / per m is the 10-unit table's 計 / 10 in whole yen, scaled to the real block
        // (Donou: H·B·L m³ over the 1 m³ bag; Jakago: H·B over the standard section of the height class).
        [Theory]
        [InlineData(ReferencesBookType.Donou, 1.0, 1.0, 1.0)]
        [InlineData(ReferencesBookType.Donou, 0.9, 1.0, 0.9)]
        [InlineData(ReferencesBookType.Rubblenet, 0.4, 2.0, 1.0)]
        [InlineData(ReferencesBookType.Jakago, 0.5, 1.2, 1.0)]
        [InlineData(ReferencesBookType.Jakago, 0.5, 1.0, 0.5 / 0.6)]
        public void Calc_UnitPriceIsTenUnitTotalOverTenScaledToTheBlock(ReferencesBookType book, double h, double b, double scale)
        {
            // First row of the estimate and its ten-unit price table.
            var row = new EstyCalc().Calc(Wall(book, h, b)).Table.Rows[0];
            var tbl = row.Table;
            // E.g. a 計 of 123,456 yen gives 12,345.6, rounded to 12,346 per unit.
            double perUnit = MathUtils.RoundOff(tbl.Rows.Single(r => r.Name == "計").Money / 10, 0);
            var priceRows = tbl.Rows.Where(r => r.IsTanka()).ToList();

            // For Jakago 0.5 × 1.0 the scale is 0.5 / 0.6 ≈ 0.833, so a 12,000 yen unit price
            // becomes 10,000.
            Assert.Equal(MathUtils.RoundOff(perUnit * scale, 0), row.Tanka);
            Assert.Equal(perUnit, priceRows[0].Quantity);
            // A scaled block adds a second price row for the scaled price; an unscaled one has
            // only the per-unit row.
            Assert.Equal(scale == 1.0 ? 1 : 2, priceRows.Count);
            Assert.Equal(row.Tanka, priceRows.Last().Quantity);
            Assert.Equal(row.Quantity * row.Tanka, row.Money);
        }

        // Money = quantity rounded to its decimals (DECP_DEFAULT: as is) × price, rounded half away from zero to
        // yen; a NaN price row carries no money and a table's Money skips it.
        [Theory]
        [InlineData(0.2777, EstyCalc.DECP_DEFAULT, 23000, 6387)]
        [InlineData(0.2777, EstyCalc.DECP_DONOU_DOSHA, 23000, 6394)]
        [InlineData(0.25, EstyCalc.DECP_FUEL, 130, 39)]
        [InlineData(1.0, EstyCalc.DECP_ZAPPI, 0.5, 1)]
        public void Row_MoneyRoundsQuantityThenYen(double quantity, int decimals, double tanka, double money)
        {
            // Worked numbers: 0.2777 × 23000 = 6387.1 → 6387; the Donou soil decimals give 0.278 ×
            // 23000 = 6394; fuel 0.25 → 0.3, × 130 = 39; 1.0 × 0.5 = 0.5 rounds half away from
            // zero to 1.
            var tbl = new EstyTable();
            tbl.Add(new EstyRow("a", "", "人", quantity, tanka, "", decimals));
            // A caption row with a NaN price and −1 decimals, which must carry NaN money.
            tbl.Add(new EstyRow("1袋当り", "", "", 1234, EstyRow.NaN, "", -1));

            Assert.Equal(money, tbl.Rows[0].Money);
            Assert.True(double.IsNaN(tbl.Rows[1].Money));
            // The table total skips the NaN row and equals the single priced row.
            Assert.Equal(money, tbl.Money);
        }
    }
}
