/*
 * Builds the cost tables for the net-bag works. Calc may first set the bag weight class from the
 * block weight. It then builds either one combined make-and-place set of tables or separate making
 * and placing sets, optionally adds removal, and ends with a grand total row. Each main-table row
 * gets its unit price from a nested unit-price table. A backhoe table hangs under its backhoe row
 * and must be priced before the parent table's money is read. GetBackhoeTable returning null means
 * the backhoe row and its table are left out. The table numbers run across all sets: CalcMake
 * returns the next free number, and CalcRemoveCost uses it.
 */
using System;
using System.Collections.Generic;
using Dorlevel.Applications.FutonKago.Calc;
using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Geometry;

namespace Dorlevel.Applications.FutonKago.Esty
{
    /// <summary>
    /// Builds the cost tables for the net-bag works, priced per 10 bags. Removal tables are
    /// numbered on from the last table used.
    /// </summary>
    public class EstyCalcRubblenet
    {
        /// <summary>
        /// The backhoe name and spec are shared by the backhoe row in a unit-price table and by the
        /// machine-loss row of the backhoe table.
        /// </summary>
        private const string NameBackhoe = "バックホウ運転";
        private const string KikakuBackhoe = "排出ガス対策型 クローラ型、山積 0.8m3";
        /// <summary>
        /// The crane name and spec are used for every crane rental row that AddCraneRow adds.
        /// </summary>
        private const string NameRoughCrane = "ラフテレーンクレーン賃料";
        private const string KikakuRoughCrane = "排出ガス対策型 油圧伸縮ジブ型 25t吊";
        /// <summary>
        /// Supplies the water-shield flag and sheet fields, and is passed to FutonKagoCalculator to
        /// get the block weight.
        /// </summary>
        private FutonKagoApplicationData _applicationData;

        public EstyCalcRubblenet(FutonKagoApplicationData applicationData)
        {
            _applicationData = applicationData;
        }

        /// <summary>
        /// num is used both as the bag count in the header and as the quantity of each main-table
        /// row. naka goes into the fill-stone row as given, with no loss factor or per-bag
        /// division. The weight condition on input may be overwritten before any table is built, so
        /// the caller sees the chosen class afterwards.
        /// </summary>
        public void Calc(double num, double naka, EstyInput input, TankaSetting setting, ref EstyResult res)
        {
            // ラブルネットの重量自動設定
            if (input.RubblenetAutoSetCondition)
            {
                double weight = FutonKagoCalculator.GetWeightPerBlock(_applicationData);
                // The bag class is chosen by half-ton bands: for example a block of 2.6 t gets the
                // 3 t class and anything from 3.5 t up gets 4 t.
                if (weight < 1.500) input.RubblenetCondition = EstyRubblenetCondition.Weight1ton;
                else if (weight < 2.500) input.RubblenetCondition = EstyRubblenetCondition.Weight2ton;
                else if (weight < 3.500) input.RubblenetCondition = EstyRubblenetCondition.Weight3ton;
                else input.RubblenetCondition = EstyRubblenetCondition.Weight4ton;
            }

            //
            // メイン計算
            //
            res.Init();
            res.EstySpec = "10m当りの金額(" + num.ToString() + "袋)";
            double nakazume = naka;
            int cntStart = 0;
            // Only MakeSetting takes the combined path. Every other process value goes through
            // CalcMake, which builds separate making and placing tables.
            if (input.RubblenetProcess == EstyRubblenetProcess.MakeSetting)
            {
                CalcMakeSetting(num, nakazume, input.RubblenetCondition, setting, ref res);
                // Setting-only uses tables 1 and 2, so removal starts at 3. Making with separate
                // placing uses tables 1 to 3 (and 4 when the placing backhoe costs something).
                cntStart = 3;
            }
            else
            {
                cntStart = CalcMake(num, nakazume, input.RubblenetCondition, setting, ref res);
            }
            // The removal rows are added to the same main table below the making or setting rows,
            // and they use table numbers from cntStart on.
            if (input.CalcRemoveCost) CalcRemoveCost(cntStart, num, setting, ref res);
            // The grand total is added only after the optional removal rows, so that it includes
            // them.
            var rw = new EstyRow("合計", "", "", 1, res.Table.Money, "", -1, 1);
            res.Table.Add(rw);
        }

        /// <summary>
        /// ラブルネット製作、設置の積算
        /// </summary>
        private void CalcMakeSetting(double num, double nakazume, EstyRubblenetCondition weight,
                                     TankaSetting setting, ref EstyResult res)
        {
            var rubble = setting.Rubblenet;
            // This price-book row, chosen by process and weight class, supplies the day counts,
            // staff numbers, percentages and daily output for every row of table 1 and table 2.
            var bugaRow = rubble.GetRow(EstyRubblenetProcess.MakeSetting, weight);

            var tbl = res.Table;
            tbl.TableName1 = "ラブルネット標準工事費用";
            tbl.TableName2 = "";
            var rw1 = new EstyRow("ラブルネット製作・据付", "", "袋", num, 0.0,
                                  "1号単価表", -1, 1);
            tbl.Add(rw1);
            // The fill stone is priced directly in the main table with its own decimal places. It
            // does not appear in any unit-price table.
            tbl.Add(new EstyRow("中詰め石", "50～200mm", "m3", nakazume, rubble.GetTanka(BugaRubblenet.ETanka.Nakazume), "", EstyCalc.DECP_RUBBLE_NAKAZUME, 1));
            if ( _applicationData.ConsidersWaterShield )
            {
                // Double.Parse throws if sheetNumber is empty or not a number, and that stops the
                // whole estimate.
                var rw8 = new EstyRow( "遮水シート", _applicationData.sheetStandardName, "m2", Double.Parse(_applicationData.sheetNumber),
                         setting.GetTanka(TankaSetting.ETanka.WaterShield), "", -1, 1);
                tbl.Add( rw8 );
            }

            var tbl1 = new EstyTable();
            rw1.Add(tbl1);
            tbl1.TableName1 = "1号単価表";
            tbl1.TableName2 = "ラブルネット 製作・据付10袋当り単価表";
            // The cast truncates the daily output, so 7.5 is shown as D=7.
            tbl1.TableNote = string.Format("日当り施工量：D={0:D}袋", (int)(bugaRow.ConstructPerDay));
            // 人夫
            double s1 = AddWorkerRows(bugaRow, setting, ref tbl1);

            // ラブルネット材料(袋材)
            AddMaterials(nakazume, rubble, bugaRow, ref tbl1);

            // 据付機械
            var rw3 = AddBackhoeRow(bugaRow, "2号単価表", ref tbl1);
            // レンタルラフテレーンクレーン
            AddCraneRow(bugaRow, setting, ref tbl1);

            // s1 holds only the three labour rows, so the crane, backhoe and bag material are not
            // part of the sundry base.
            AddZappiRow(bugaRow, s1, ref tbl1);

            var tbl2 = GetBackhoeTable(bugaRow, setting);
            // The backhoe row exists only when DaysConstructTen is positive, and the table exists
            // only when its money is positive. Table 2 is attached and priced only when both
            // exist.
            if (rw3 != null && tbl2 != null)
            {
                rw3.Add(tbl2);
                tbl2.TableName1 = "2号単価表";
                // Priced here, before tbl1.Money is read for the total row, so table 1 counts the
                // backhoe at its real cost.
                rw3.Tanka = tbl2.Money;
            }

            // This is a provisional price. It is replaced at the end by the rounded per-bag price
            // from AddRubblenetTankaRow.
            rw1.Tanka = tbl1.MoneyTanka(10); // 単価表の金額

            //
            // 単価表
            //
            // 1.
            var rw4 = new EstyRow("計", "", "", 1, tbl1.Money, "", -1, 1);
            tbl1.Add(rw4);
            // 2.
            if (tbl2 != null)
            {
                var rw5 = new EstyRow("計", "", "", 1, tbl2.Money, "", -1, 1);
                tbl2.Add(rw5);
            }

            // 3.
            rw1.Tanka = AddRubblenetTankaRow(rw4.Money, ref tbl1);
        }

        /// <summary>
        /// ラブルネット製作、据付の積算
        /// </summary>
        private int CalcMake(double num, double nakazume, EstyRubblenetCondition weight,
                              TankaSetting setting, ref EstyResult res)
        {
            // Fills the main table with a making row, the fill stone, an optional sheet row and a
            // placing row. The making work is costed in table 1 (and table 2), the placing work in
            // table 3 (and table 4), and the next free table number is returned.
            var rubble = setting.Rubblenet;

            var tbl = res.Table;
            tbl.TableName1 = "ラブルネット標準工事費用";
            tbl.TableName2 = "";
            var rw1 = new EstyRow("ラブルネット 製作", "", "袋", num, 0.0,
                                  "1号単価表", -1, 1);
            tbl.Add(rw1);
            tbl.Add(new EstyRow("中詰め石", "50～200mm", "m3", nakazume, rubble.GetTanka(BugaRubblenet.ETanka.Nakazume), "", EstyCalc.DECP_RUBBLE_NAKAZUME, 1));
            if ( _applicationData.ConsidersWaterShield )
            {
                var rw8 = new EstyRow( "遮水シート", _applicationData.sheetStandardName, "m2", Double.Parse(_applicationData.sheetNumber),
                         setting.GetTanka(TankaSetting.ETanka.WaterShield), "", -1, 1 );
                tbl.Add( rw8 );
            }

            // The placing row always refers to table 3, whether or not table 4 is later added
            // beneath it.
            var rw3_ = new EstyRow("ラブルネット 据付", "", "袋", num, 0.0,
                                  "3号単価表", -1, 1);
            tbl.Add(rw3_);

            //
            // 1号単価表
            //
            var bugaRow = rubble.GetRow(EstyRubblenetProcess.Make, weight);

            var tbl1 = new EstyTable();
            rw1.Add(tbl1);
            tbl1.TableName1 = "1号単価表";
            tbl1.TableName2 = "ラブルネット 製作10袋当り単価表";
            // The note truncates the daily output in the same way as the setting-only table.
            tbl1.TableNote = string.Format("日当り施工量：D={0:D}袋", (int)(bugaRow.ConstructPerDay));
            // 人夫
            double s1 = AddWorkerRows(bugaRow, setting, ref tbl1);

            // ラブルネット材料(袋材)
            AddMaterials(nakazume, rubble, bugaRow, ref tbl1);

            // 据付機械
            var rw3a = AddBackhoeRow(bugaRow, "2号単価表", ref tbl1);
            // レンタルラフテレーンクレーン
            AddCraneRow(bugaRow, setting, ref tbl1);

            AddZappiRow(bugaRow, s1, ref tbl1);

            // Table 2 is built from the making row, before bugaRow is switched to the placing row.
            var tbl2 = GetBackhoeTable(bugaRow, setting);
            if (rw3a != null && tbl2 != null)
            {
                rw3a.Add(tbl2);
                tbl2.TableName1 = "2号単価表";
            }

            //
            // 3号単価表
            //
            // 製作の場合
            bugaRow = rubble.GetRow(EstyRubblenetProcess.Setting, weight);
            // This can be null when the placing backhoe costs nothing. In that case no backhoe row
            // or table 4 is added.
            var tbl4 = GetBackhoeTable(bugaRow, setting);

            var tbl3 = new EstyTable();
            rw3_.Add(tbl3);
            tbl3.TableName1 = "3号単価表";
            tbl3.TableName2 = "ラブルネット 据付10袋当り単価表";
            // bugaRow now holds the placing row, so this note shows the placing daily output and
            // not the making one.
            tbl3.TableNote = string.Format("日当り施工量：D={0:D}袋", (int)(bugaRow.ConstructPerDay));
            // 人夫
            s1 = AddWorkerRows(bugaRow, setting, ref tbl3);

            // Table 4's backhoe row, pricing and total row are all created inside this block, so
            // none of them exist when the placing backhoe costs nothing.
            if (tbl4 != null)
            {
                var rw4 = AddBackhoeRow(bugaRow, "4号単価表", ref tbl3);
                rw4?.Add(tbl4);
                tbl4.TableName1 = "4号単価表";
                // Priced before tbl3 is read below, so the placing cost includes the backhoe.
                if (rw4 != null) rw4.Tanka = tbl4.Money;

                var rw4sum = new EstyRow("計", "", "", 1, tbl4.Money, "", -1, 1);
                tbl4.Add(rw4sum);
            }
            // レンタルラフテレーンクレーン
            AddCraneRow(bugaRow, setting, ref tbl3);

            // s1 was reassigned from the placing labour, so this sundry cost is a percentage of
            // table 3's labour only.
            AddZappiRow(bugaRow, s1, ref tbl3);

            // This value is replaced later by the rounded price per bag.
            rw3_.Tanka = tbl3.MoneyTanka(10);   // 単価表の金額

            // Set before tbl1.Money is read by "計" below. Otherwise table 1 would count the
            // backhoe at 0.
            if (rw3a != null && tbl2 != null)
            {
                rw3a.Tanka = tbl2.Money;
            }

            // This is a provisional price. It is replaced by the rounded per-bag price at the end
            // of the method.
            rw1.Tanka = tbl1.MoneyTanka(10); // 単価表の金額

            //
            // 単価表
            //
            // 1.
            var rw1_ = new EstyRow("計", "", "", 1, tbl1.Money, "", -1, 1);
            tbl1.Add(rw1_);
            // 2.
            if (tbl2 != null)
            {
                var rw3b = new EstyRow("計", "", "", 1, tbl2.Money, "", -1, 1);
                tbl2.Add(rw3b);
            }
            // 3.
            var rw4_ = new EstyRow("計", "", "", 1, tbl3.Money, "", -1, 1);
            tbl3.Add(rw4_);

            // 3.
            rw1.Tanka = AddRubblenetTankaRow(rw1_.Money, ref tbl1);
            rw3_.Tanka = AddRubblenetTankaRow(rw4_.Money, ref tbl3);
            // Gives the first free table number for removal. For example, when table 4 exists,
            // removal uses table 5 and its backhoe table uses 6.
            return tbl4 != null ? 5 : 4;
        }

        /// <summary>
        /// 撤去工事の積算
        /// </summary>
        private void CalcRemoveCost(int tblNo, double num, TankaSetting setting, ref EstyResult res)
        {
            // Removal always reads the Remove process with the RemoveLoad condition, whatever
            // weight class was chosen for making.
            var rubble = setting.Rubblenet;
            var tbl = res.Table;

            // The table number continues after those already used by the making or setting tables.
            string summary = tblNo.ToString() + "号単価表";
            var rw1_ = new EstyRow("ラブルネット 撤去", "(撤去・積込)", "袋", num, 0.0,
                                  summary, -1, 1);
            tbl.Add(rw1_);
            //
            // 1号単価表
            //
            var bugaRow = rubble.GetRow(EstyRubblenetProcess.Remove, EstyRubblenetCondition.RemoveLoad);

            // The backhoe table is built first because whether it exists decides if a backhoe row
            // is added and if a second table number is used.
            var tbl2 = GetBackhoeTable(bugaRow, setting);

            var tbl1 = new EstyTable();
            rw1_.Add(tbl1);
            tbl1.TableName1 = summary;
            tbl1.TableName2 = "ラブルネット 撤去・積込10袋当り単価表";
            tbl1.TableNote = string.Format("日当り施工量：D={0:D}袋", (int)(bugaRow.ConstructPerDay));
            // 人夫
            double s1 = AddWorkerRows(bugaRow, setting, ref tbl1);

            // 据付機械
            if (tbl2 != null)
            {
                // The backhoe table takes the number after the removal table. For example, tblNo 4
                // gives table 4 for removal and table 5 for the backhoe.
                summary = (tblNo + 1).ToString() + "号単価表";
                var rw3 = AddBackhoeRow(bugaRow, summary, ref tbl1);
                rw3?.Add(tbl2);
                tbl2.TableName1 = summary;
                if (rw3 != null) rw3.Tanka = tbl2.Money;

                var rw2_ = new EstyRow("計", "", "", 1, tbl2.Money, "", -1, 1);
                tbl2.Add(rw2_);
            }

            // レンタルラフテレーンクレーン
            AddCraneRow(bugaRow, setting, ref tbl1);

            // The sundry cost is a percentage of the removal labour s1 alone.
            AddZappiRow(bugaRow, s1, ref tbl1);

            // This is a provisional price. It is overwritten with the rounded per-bag price below.
            rw1_.Tanka = tbl1.MoneyTanka(10);   // 単価表の金額

            //
            // 1号単価表
            //
            var rw1 = new EstyRow("計", "", "", 1, tbl1.Money, "", -1, 1);
            tbl1.Add(rw1);

            //
            // 3.
            //
            rw1_.Tanka = AddRubblenetTankaRow(rw1.Money, ref tbl1);
        }

        /// <summary>
        /// Tables are priced per 10 bags. For example 123456 gives 12346 per bag, rounded to whole
        /// yen.
        /// </summary>
        private double AddRubblenetTankaRow(double moneyTen, ref EstyTable tbl)
        {
            // The 1e-10 tolerance lets values that sit just below a .5 boundary because of
            // floating error still round up.
            double tanka = MathUtils.RoundOff(moneyTen / 10, 0, 1e-10);
            tbl.Add(new EstyRow("1袋当り", "", "", tanka, EstyRow.NaN, "", -1, 1));
            return tanka;
        }

        /// <summary>
        /// Each row's quantity is its day count from the price book. The note shows the staff
        /// number over the daily output, for example staff 2.5 gives "2.5×10/D". The return value
        /// is the sum of the three row amounts, which is the base for the sundry row.
        /// </summary>
        private double AddWorkerRows(BugaRubblenetRow bugaRow, TankaSetting setting, ref EstyTable tbl)
        {
            double sum = 0.0;
            // 世話役
            string temp = "{0:0.#}×10/D";
            string note = string.Format(temp, bugaRow.StaffSewayaku);
            var rw = new EstyRow("世話役", "", "人", bugaRow.DaysSewayaku, setting.GetTanka(TankaSetting.ETanka.Sewayaku),
                                 note, -1, 1);
            sum += rw.Money;
            tbl.Add(rw);
            // 特殊作業員
            note = string.Format(temp, bugaRow.StaffWorkerS);
            rw = new EstyRow("特殊作業員", "", "人", bugaRow.DaysWorkerS, setting.GetTanka(TankaSetting.ETanka.WorkerSpecial),
                                 note, -1, 1);
            sum += rw.Money;
            tbl.Add(rw);
            // 普通作業員
            note = string.Format(temp, bugaRow.StaffWorkerG);
            rw = new EstyRow("普通作業員", "", "人", bugaRow.DaysWorkerG, setting.GetTanka(TankaSetting.ETanka.WorkerGeneral),
                                 note, -1, 1);
            sum += rw.Money;
            tbl.Add(rw);
            return sum;
        }


        private void AddMaterials(double nakazume, BugaRubblenet rubble, BugaRubblenetRow bugaRow, ref EstyTable tbl)
        {
            double tanka = 0.0;
            // Filled with an int, so the spec reads like "3t用".
            string kikaku = "{0:D}t用";
            string note = "";
            EstyRubblenetCondition condition = (EstyRubblenetCondition)bugaRow.Condition;
            if (condition == EstyRubblenetCondition.Weight1ton)
            {
                tanka = rubble.GetTanka(BugaRubblenet.ETanka.FukuroZai1t);
                note = string.Format(kikaku, 1);
            }
            else if (condition == EstyRubblenetCondition.Weight2ton)
            {
                tanka = rubble.GetTanka(BugaRubblenet.ETanka.FukuroZai2t);
                note = string.Format(kikaku, 2);
            }
            else if (condition == EstyRubblenetCondition.Weight3ton)
            {
                tanka = rubble.GetTanka(BugaRubblenet.ETanka.FukuroZai3t);
                note = string.Format(kikaku, 3);
            }
            else
            {
                tanka = rubble.GetTanka(BugaRubblenet.ETanka.FukuroZai4t);
                note = string.Format(kikaku, 4);
            }
            // The bag price follows the weight class. Any condition other than 1, 2 or 3 t is
            // priced as 4 t.
            tbl.Add(new EstyRow("袋材", note, "袋", rubble.FukuroNum, tanka, "", 0, 1));
        }

        /// <summary>
        /// A backhoe row is added only when DaysConstructTen is positive. Its quantity is
        /// DaysBackhoe in days, and its price is left at 0 for the caller to fill in.
        /// </summary>
        private EstyRow AddBackhoeRow(BugaRubblenetRow bugaRow, string summary, ref EstyTable tbl)
        {
            EstyRow rw = null;
            // Returns null, with no row added, when DaysConstructTen is not positive. The callers
            // only use the returned row inside a tbl2/tbl4 null check.
            if (bugaRow.DaysConstructTen > 0.0)
            {
                rw = new EstyRow(NameBackhoe, KikakuBackhoe, "日", bugaRow.DaysBackhoe,
                                    0.0, summary, -1, 1);
                tbl.Add(rw);
            }
            return rw;
        }

        private EstyRow AddCraneRow(BugaRubblenetRow bugaRow, TankaSetting setting, ref EstyTable tbl)
        {
            // A crane row is added in every call, whether or not there is a backhoe. Its quantity
            // is DaysConstructTen in days, priced from the rental unit price.
            var rw = new EstyRow(NameRoughCrane, KikakuRoughCrane, "日", bugaRow.DaysConstructTen,
                                 setting.GetTanka(TankaSetting.ETanka.RoughTerrainCraneRental), "", -1, 1);
            tbl.Add(rw);
            return rw;
        }

        private void AddZappiRow(BugaRubblenetRow bugaRow, double roumu, ref EstyTable tbl)
        {
            string temp = "";
            // The percentage text is left empty when the percentage is 0. With the format "0.#",
            // 12 shows as "12" and 12.5 as "12.5".
            if (bugaRow.ZappiPercent > 0.0) temp = "労務費の" + bugaRow.ZappiPercent.ToString("0.#") + "%";
            // The result is rounded to whole yen. For example, labour 100000 at 3 percent gives
            // 3000.
            double zappi = MathUtils.RoundOff(roumu * bugaRow.ZappiPercent / 100, 0, 1e-10);
            // 換算
            var rw = new EstyRow("諸雑費", temp, "式", 1.0, zappi, "", 0, 1);
            tbl.Add(rw);
        }

        private EstyTable GetBackhoeTable(BugaRubblenetRow bugaRow, TankaSetting setting)
        {
            var tbl = new EstyTable();
            // This table is priced per day, matching the day unit of the backhoe rows in this
            // class.
            tbl.TableName2 = "バックホウ運転1日当り単価表";
            double sum = 0.0;
            var rw = new EstyRow("特殊運転手", "", "人", bugaRow.BackhoeStaffDriverS, 
                                 setting.GetTanka(TankaSetting.ETanka.DriverSpecial), 
                                 "", 1, 1);
            // Only the driver row goes into sum, so the backhoe sundry cost leaves out fuel and
            // machine loss.
            sum += rw.Money;
            tbl.Add(rw);
            rw = new EstyRow("燃料費", "軽油", "リットル", bugaRow.BackhoeFuel, 
                             setting.GetTanka(TankaSetting.ETanka.Fuel), "", EstyCalc.DECP_FUEL, 1);
            tbl.Add(rw);
            rw = new EstyRow("機械損料", KikakuBackhoe, "日", bugaRow.BackhoeMachineCosts,
                             setting.Rubblenet.GetTanka(BugaRubblenet.ETanka.MachineLoss), "", -1, 1);
            tbl.Add(rw);
            // Unlike the other sundry rows, this one gets no percentage note.
            double zappi = MathUtils.RoundOff(sum * bugaRow.BackhoeZappiPercent / 100, 0, 1e-10);
            rw = new EstyRow("諸雑費", "", "式", 1.0, zappi, "", 0, 1);
            tbl.Add(rw);
            // Returns null when the hourly table costs nothing, which tells the caller to leave
            // out the backhoe row.
            if (!(tbl.Money > 0.0)) return null;
            // Reached only when the total is above zero. A NaN total also fails that test and
            // gives null.
            return tbl;
        }

    }
}
