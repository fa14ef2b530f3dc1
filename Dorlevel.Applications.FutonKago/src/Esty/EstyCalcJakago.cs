/*
 * Builds the ふとんかご estimate tables on a 10 m basis. Calc picks the height condition and works out
 * the stone quantity, then hands off to one of two builders: one for installation only, one for
 * installation plus removal. Each builder fills res.Table with top rows and hangs numbered 単価表
 * sub-tables under them. The shared Add… helpers and GetBackhoeTable fill those sub-tables from
 * the BugaJakago row for the chosen condition. Prices flow upward: a sub-table's total becomes its
 * parent row's Tanka, so each sub-table must be complete before that assignment, and the 合計 row
 * always comes last.
 */
using System;
using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Geometry;

namespace Dorlevel.Applications.FutonKago.Esty
{
    public class EstyCalcJakago
    {
        private FutonKagoApplicationData _applicationData;
        private const string NameBackhoe = "バックホウ運転";
        private const string KikakuBackhoe = "排出ガス対策型・クローラ型\n山積 0.8m3(平積 0.6m3)";

        public EstyCalcJakago(FutonKagoApplicationData applicationData)
        {
            _applicationData = applicationData;
        }

        /// <summary>
        /// Entry point; res is reset, so anything it held before is discarded. dan appears in the
        /// spec label and also divides the stone quantity; naka is the base volume before the TumeK
        /// allowance.
        /// </summary>
        public void Calc(int dan, double naka, double bousiLen, EstyInput input, TankaSetting setting, ref EstyResult res)
        {
            // ふとんかごの高さ自動設定
            if (input.JakagoAutoSetCondition)
            {
                // The thresholds sit between the standard sizes: H 0.42 gives 40cm, 0.50 gives
                // 50cm, and 0.55 or more gives 60cm. The choice is written back into input, so
                // every later read of JakagoCondition sees it.
                double h = _applicationData.H;
                if (h < 0.450) input.JakagoCondition = EstyJakagoCondition.Height40cm;
                else if (h < 0.550) input.JakagoCondition = EstyJakagoCondition.Height50cm;
                else input.JakagoCondition = EstyJakagoCondition.Height60cm;
            }

            //
            // メイン計算
            //
            res.Init();
            res.EstySpec = "10m当りの金額(" + dan.ToString() + "個)";
            var jakago = setting.Jakago;
            // Stone per unit: naka 6.0, TumeK 0.2 and dan 3 give 7.2 / 3 = 2.4 m3, rounded to
            // three places. A dan of zero yields an infinite quantity.
            double tumeishiQ = naka * (1 + jakago.TumeK);
            tumeishiQ = MathUtils.RoundOff(tumeishiQ / dan, 3, 1e-10);
            // Stays zero and is only passed through to the builders.
            double bousiS = 0.0;
            // 撤去工事を含むか
            if (input.CalcRemoveCost == false)
            {
                // Installation tables only; the other branch builds the removal tables as well.
                CalcSetting(dan, tumeishiQ, bousiS, input, setting, ref res);
            }
            else
            {
                CalcSettingRemove(dan, tumeishiQ, bousiS, input, setting, ref res);
            }
        }

        /// <summary>
        /// ふとんかご 標準工事費用の計算
        /// </summary>
        private void CalcSetting(int num, double tumeishiQ, double bousiS,
                                 EstyInput input, TankaSetting setting, ref EstyResult res)
        {
            var jakago = setting.Jakago;
            // This one row for the chosen height supplies all labour, machine and misc figures for
            // the 1号 and 2号 tables.
            var bugaRow = jakago.GetRow(EstyJakagoProcess.Setting, input.JakagoCondition);

            var tbl = res.Table;
            tbl.TableName1 = "ふとんかご標準工事費用(階段式)";
            tbl.TableName2 = "";
            // Length is num*10 m; Tanka starts at 0 and is set later from the 1号 table.
            var rw1 = new EstyRow("ふとんかご 設置", "", "m", num * 10, 0.0,
                                  "1号単価表", -1, 1);
            tbl.Add(rw1);
            // Starts with the per-unit stone value from Calc; further down it is replaced by the
            // volume computed from H and B.
            var rw2 = new EstyRow("詰石", "割ぐり石 150～200mm", "m3", tumeishiQ, jakago.GetTanka(BugaJakago.ETanka.Tumeishi),
                                  "", EstyCalc.DECP_JAKAGO_TUMEISHIQ, 1);
            tbl.Add(rw2);

            if ( _applicationData.ConsidersWaterShield )
            {
                // Added only when a water shield is considered. sheetNumber is parsed as a double,
                // so a non-numeric string throws FormatException.
                var rw8 = new EstyRow( "遮水シート", _applicationData.sheetStandardName, "m2", Double.Parse(_applicationData.sheetNumber),
                      setting.GetTanka(TankaSetting.ETanka.WaterShield), "", -1, 1 );
                tbl.Add( rw8 );
            }

            var tbl1 = new EstyTable();
            rw1.Add(tbl1);
            tbl1.TableName1 = "1号単価表";
            tbl1.TableName2 = "ふとんかご10m当り単価表";
            // 人夫
            double s1 = AddWorkerRows(bugaRow, setting, ref tbl1);

            // ふとんかご材料
            AddMaterials(tumeishiQ, bousiS, jakago, bugaRow, input.JakagoCalcBousi, ref tbl1);

            // 据付機械
            var rw3 = AddBackhoeRow(bugaRow, "2号単価表", ref tbl1);
            // Misc cost is a percentage of s1, the labour total returned by AddWorkerRows, so this
            // call must follow that one.
            AddZappiRow(bugaRow, s1, ref tbl1);

            var tbl2 = GetBackhoeTable(bugaRow, setting);
            rw3.Add(tbl2);
            tbl2.TableName1 = "2号単価表";
            // Prices the backhoe row per hour from the 2号 total; this must happen before tbl1's
            // totals are read below.
            rw3.Tanka = tbl2.Money;

            // Provisional; the scaled per-metre price replaces it at the end.
            rw1.Tanka = tbl1.MoneyTanka(1);
            //
            // 単価表
            //
            // 1.
            var rw4 = new EstyRow("計", "", "", 1, tbl1.Money, "", -1, 1);
            // The 計 row is added after tbl1.Money is read, so its amount is the sum of the rows
            // above it.
            tbl1.Add(rw4);
            // 2.
            var rw5 = new EstyRow("計", "", "", 1, tbl2.Money, "", -1, 1);
            tbl2.Add(rw5);

            // 3.
            double tanka = MathUtils.RoundOff(rw4.Money / 10, 0, 1e-10);
            // The 計 total divided by 10 and rounded to a whole number is listed as the 1 m price;
            // for example, 123456 gives 12346.
            tbl1.Add(new EstyRow("1m当り", "", "", tanka, EstyRow.NaN, "", -1, 1));

            // ふとんかごで考える
            double area = _applicationData.H * _applicationData.B;
            int userNum = num * 10;         //←計算用に10掛け
            // Stone volume for the whole length: H 0.5, B 1.2, num 1 and TumeK 0.2 give 0.6 × 10 ×
            // 1.2 = 7.2 m3, rounded to three places.
            double stoneV = MathUtils.RoundOff(area * userNum * (1.0 + jakago.TumeK), 3, 1e-10);
            rw2.Quantity = stoneV;

            //
            // 比形状係数による変換
            //
            double vol = getBlockVolumePer1M(input);
            // Scales the per-metre price by the actual section area against the standard value for
            // the condition. For example, tanka 12000, vol 0.6 and area 0.5 give 10000. A 換算単価 row
            // is listed only when scaling changes the value.
            double tanka2 = MathUtils.RoundOff(tanka / vol * area, 0, 1e-10);
            if (1e-10 < Math.Abs(tanka - tanka2))
            {
                tbl1.Add(new EstyRow("換算単価", "", "", tanka2, EstyRow.NaN, "", -1, 1));
            }
            // The top row takes the scaled price even when no 換算単価 row was listed.
            rw1.Tanka = tanka2;

            //
            // 計
            //
            var rw8_ = new EstyRow("合計", "", "", 1, res.Table.Money, "", -1, 1);
            // Added last, so res.Table.Money covers every top row priced above.
            res.Table.Add(rw8_);
        }

        /// <summary>
        /// Standard section values per height condition, used as the divisor when scaling. An
        /// unrecognised condition returns NaN, which makes the scaled price NaN as well.
        /// </summary>
        private double getBlockVolumePer1M(EstyInput input)
        {
            switch (input.JakagoCondition)
            {
                case EstyJakagoCondition.Height40cm: return 0.48;
                case EstyJakagoCondition.Height50cm: return 0.6;
                case EstyJakagoCondition.Height60cm: return 0.72;
                default: return double.NaN;
            }
        }

        /// <summary>
        /// 撤去工事を含むふとんかご 標準工事費用の計算
        /// </summary>
        private void CalcSettingRemove(int num, double tumeishiQ, double bousiS,
                                       EstyInput input,
                                       TankaSetting setting, ref EstyResult res)
        {
            // Builds the same installation tables as CalcSetting. It adds a removal row whose 3号
            // and 4号 tables come from a scaled copy of the installation row.
            var jakago = setting.Jakago;

            //
            // 表を作成する
            //

            //
            // 標準工事と撤去工事 分かれている表
            //
            var tbl = res.Table;
            tbl.TableName1 = "ふとんかご標準工事費用(階段式)";
            tbl.TableName2 = "";
            //
            // ふとんかご 設置
            //
            var rw1 = new EstyRow("ふとんかご 設置", "", "m", num * 10, 0.0,
                                  "1号単価表", -1, 1);
            tbl.Add(rw1);
            var rw2 = new EstyRow("詰石", "割ぐり石 150～200mm", "m3", tumeishiQ, jakago.GetTanka(BugaJakago.ETanka.Tumeishi),
                                  "", EstyCalc.DECP_JAKAGO_TUMEISHIQ, 1);
            tbl.Add(rw2);

            if ( _applicationData.ConsidersWaterShield )
            {
                var rw3 = new EstyRow( "遮水シート", _applicationData.sheetStandardName, "m2", Double.Parse(_applicationData.sheetNumber),
                      setting.GetTanka(TankaSetting.ETanka.WaterShield), "", -1, 1 );
                tbl.Add( rw3 );
            }

            //
            // ふとんかご 撤去
            //
            var rw3r = new EstyRow("ふとんかご 撤去", "", "m", num * 10, 0.0,
                                  "3号単価表", -1, 1);
            // Removal covers the same length as installation and is priced from the 3号 table
            // below.
            tbl.Add(rw3r);

            //
            // 1号単価表
            //
            var bugaRow = jakago.GetRow(EstyJakagoProcess.Setting, input.JakagoCondition);

            var tbl1 = new EstyTable();
            rw1.Add(tbl1);
            tbl1.TableName1 = "1号単価表";
            tbl1.TableName2 = "ふとんかご10m当り単価表";
            // 人夫
            double s1 = AddWorkerRows(bugaRow, setting, ref tbl1);

            // ふとんかご材料
            AddMaterials(tumeishiQ, bousiS, jakago, bugaRow, input.JakagoCalcBousi, ref tbl1);

            // 据付機械
            var rw3b = AddBackhoeRow(bugaRow, "2号単価表", ref tbl1);
            AddZappiRow(bugaRow, s1, ref tbl1);

            var tbl2 = GetBackhoeTable(bugaRow, setting);
            rw3b.Add(tbl2);
            tbl2.TableName1 = "2号単価表";

            //
            // 3号単価表
            //
            bugaRow = GetBugaRemove(jakago, bugaRow);
            // The removal table holds labour, backhoe and misc rows only; no materials are added.
            var tbl3 = new EstyTable();
            rw3r.Add(tbl3);
            tbl3.TableName1 = "3号単価表";
            tbl3.TableName2 = "ふとんかご10m当り単価表";
            // 人夫
            s1 = AddWorkerRows(bugaRow, setting, ref tbl3);

            // 撤去機械
            var rw4 = AddBackhoeRow(bugaRow, "4号単価表", ref tbl3);
            AddZappiRow(bugaRow, s1, ref tbl3);

            var tbl3b = GetBackhoeTable(bugaRow, setting);
            rw4.Add(tbl3b);
            tbl3b.TableName1 = "4号単価表";
            // The 4号 total prices the removal backhoe per hour; this must happen before tbl3's
            // totals are read.
            rw4.Tanka = tbl3b.Money;

            // Provisional, like rw1; the scaled prices below replace both.
            rw3r.Tanka = tbl3.MoneyTanka(1);
            // Set before tbl1 is totalled, so the installation backhoe amount is included in tbl1.
            rw3b.Tanka = tbl2.Money;
            rw1.Tanka = tbl1.MoneyTanka(1);

            //
            // 単価表
            //
            // 1.
            var rw1_ = new EstyRow("計", "", "", 1, tbl1.Money, "", -1, 1);
            tbl1.Add(rw1_);
            // 2.
            var rw2_ = new EstyRow("計", "", "", 1, tbl2.Money, "", -1, 1);
            tbl2.Add(rw2_);
            // 3.
            var rw3_ = new EstyRow("計", "", "", 1, tbl3.Money, "", -1, 1);
            tbl3.Add(rw3_);
            // 4.
            var rw4_ = new EstyRow("計", "", "", 1, tbl3b.Money, "", -1, 1);
            tbl3b.Add(rw4_);

            // 3.
            double tanka = MathUtils.RoundOff(rw1_.Money / 10, 0, 1e-10);
            tbl1.Add(new EstyRow("1m当り", "", "", tanka, EstyRow.NaN, "", -1, 1));
            // 4.
            double tanka2 = MathUtils.RoundOff(rw3_.Money / 10, 0, 1e-10);
            // The removal per-metre price comes from the 3号 total divided by 10, rounded like the
            // installation price.
            tbl3.Add(new EstyRow("1m当り", "", "", tanka2, EstyRow.NaN, "", -1, 1));

            // ふとんかごで考える
            double area = _applicationData.H * _applicationData.B;
            int userNum = num * 10;         //←計算用に10掛け
            double stoneV = MathUtils.RoundOff(area * userNum * (1.0 + jakago.TumeK), 3, 1e-10);
            rw2.Quantity = stoneV;

            //
            // m3あたりの費用に変換する
            //
            double vol = getBlockVolumePer1M(input);
            double temp1 = MathUtils.RoundOff(tanka / vol * area, 0, 1e-10);
            if (1e-10 < Math.Abs(tanka - temp1))
            {
                tbl1.Add(new EstyRow("換算単価", "", "", temp1, EstyRow.NaN, "", -1, 1));
            }
            // The removal price is scaled by the same area and standard value as the installation
            // price.
            double temp2 = MathUtils.RoundOff(tanka2 / vol * area, 0, 1e-10);
            if (1e-10 < Math.Abs(tanka2 - temp2))
            {
                tbl3.Add(new EstyRow("換算単価", "", "", temp2, EstyRow.NaN, "", -1, 1));
            }

            rw1.Tanka = temp1;
            rw3r.Tanka = temp2;

            //
            // 計
            //
            var rw8 = new EstyRow("合計", "", "", 1, res.Table.Money, "", -1, 1);
            // Added last, so the total covers the installation, stone, sheet and removal rows.
            res.Table.Add(rw8);
        }

        private BugaJakagoRow GetBugaRemove(BugaJakago jakago, BugaJakagoRow bugaRow)
        {
            var row = new BugaJakagoRow();
            row.Copy(bugaRow);
            // RemovePerSetting is a percentage. For example, 50 gives 0.5, so 0.4 days of 世話役
            // becomes 0.2 and 6 backhoe hours become 3. Only the days and backhoe hours are
            // scaled, and the changes go to the new row rather than to the bugaRow instance.
            double per = jakago.GetValue(EPrmJakago.RemovePerSetting) / 100;
            // 世話役
            row.DaysSewayaku = MathUtils.RoundOff(row.DaysSewayaku * per, 3, 1e-10);
            row.DaysWorkerS = MathUtils.RoundOff(row.DaysWorkerS * per, 3, 1e-10);
            row.DaysWorkerG = MathUtils.RoundOff(row.DaysWorkerG * per, 3, 1e-10);
            row.DaysBackhoe = MathUtils.RoundOff(row.DaysBackhoe * per, 3, 1e-10);

            return row;
        }

        /// <summary>
        /// Adds the three labour rows and returns the sum of their amounts. The caller passes that
        /// sum to AddZappiRow as the labour base.
        /// </summary>
        private double AddWorkerRows(BugaJakagoRow bugaRow, TankaSetting setting, ref EstyTable tbl)
        {
            double sum = 0.0;
            // 世話役
            var rw = new EstyRow("世話役", "", "人", bugaRow.DaysSewayaku, setting.GetTanka(TankaSetting.ETanka.Sewayaku),
                                 "", -1, 1);
            sum += rw.Money;
            tbl.Add(rw);
            // 特殊作業員
            rw = new EstyRow("特殊作業員", "", "人", bugaRow.DaysWorkerS, setting.GetTanka(TankaSetting.ETanka.WorkerSpecial),
                                 "", -1, 1);
            sum += rw.Money;
            tbl.Add(rw);
            // 普通作業員
            rw = new EstyRow("普通作業員", "", "人", bugaRow.DaysWorkerG, setting.GetTanka(TankaSetting.ETanka.WorkerGeneral),
                                 "", -1, 1);
            sum += rw.Money;
            tbl.Add(rw);
            return sum;
        }

        private void AddMaterials(double tumeishiQ, double bousiS,
                                  BugaJakago jakago, BugaJakagoRow bugaRow, bool calcBousi,
                                  ref EstyTable tbl)
        {
            double tanka = 0.0;
            // The height fills {0:D}; for example, 40 gives φ4.0(#8)-13×40×120.
            string kikaku = "φ4.0(#8)-13×{0:D}×120";
            string note = "";
            // Unit price and spec follow the row's condition; any condition other than 40cm or
            // 50cm gets the 60cm price.
            EstyJakagoCondition condition = (EstyJakagoCondition)bugaRow.Condition;
            if (condition == EstyJakagoCondition.Height40cm)
            {
                tanka = jakago.GetTanka(BugaJakago.ETanka.FutonkagoH40);
                note = string.Format(kikaku, 40);
            }
            else if (condition == EstyJakagoCondition.Height50cm)
            {
                tanka = jakago.GetTanka(BugaJakago.ETanka.FutonkagoH50);
                note = string.Format(kikaku, 50);
            }
            else
            {
                tanka = jakago.GetTanka(BugaJakago.ETanka.FutonkagoH60);
                note = string.Format(kikaku, 60);
            }
            // Quantity comes from jakago.Futonkago, not from the length or the stone values.
            tbl.Add(new EstyRow("ふとんかご", note, "m", jakago.Futonkago, tanka, 
                                "ふとんかごはパネル式とする",
                                -1, 1));
        }

        private EstyRow AddBackhoeRow(BugaJakagoRow bugaRow, string summary, ref EstyTable tbl)
        {
            // Tanka is left at 0 here; the caller sets it from the backhoe table's total once that
            // table is built.
            var rw = new EstyRow(NameBackhoe, KikakuBackhoe, "h", bugaRow.DaysBackhoe, 
                                 0.0, summary, -1, 2);
            tbl.Add(rw);
            return rw;
        }

        private void AddZappiRow(BugaJakagoRow bugaRow, double roumu, ref EstyTable tbl)
        {
            string temp = "";
            if (bugaRow.ZappiPercent > 0.0) temp = "労務費の" + bugaRow.ZappiPercent.ToString("0.#") + "%";
            // Labour total times the percentage, rounded to whole units; for example, 50000 at 5%
            // gives 2500. The label appears only for a positive percentage, formatted like 5 or
            // 2.5.
            double zappi = MathUtils.RoundOff(roumu * bugaRow.ZappiPercent / 100, 0, 1e-10);
            // 換算
            var rw = new EstyRow("諸雑費", temp, "式", 1.0, zappi, "", 0, 1);
            tbl.Add(rw);
        }

        private EstyTable GetBackhoeTable(BugaJakagoRow bugaRow, TankaSetting setting)
        {
            // Cost per backhoe hour; the caller sets TableName1.
            var tbl = new EstyTable { TableName2 = "バックホウ運転1時間当り単価表" };
            double sum = 0.0;
            var rw = new EstyRow("特殊運転手", "", "人", bugaRow.BackhoeStaffDriverS, 
                                 setting.GetTanka(TankaSetting.ETanka.DriverSpecial), "", 3, 1);
            // Only the driver's amount enters sum, so the misc percentage applies to driver labour
            // alone, not to fuel or machine loss.
            sum += rw.Money;
            tbl.Add(rw);
            rw = new EstyRow("燃料費", "軽油", "リットル", bugaRow.BackhoeFuel, 
                             setting.GetTanka(TankaSetting.ETanka.Fuel), "", EstyCalc.DECP_FUEL, 1);
            tbl.Add(rw);
            rw = new EstyRow("機械損料", KikakuBackhoe, "h", bugaRow.BackhoeMachineCosts,
                             setting.Jakago.GetTanka(BugaJakago.ETanka.MachineLoss), "", -1, 2);
            tbl.Add(rw);
            double zappi = MathUtils.RoundOff(sum * bugaRow.BackhoeZappiPercent / 100, 0, 1e-10);
            string temp = "";
            // Unlike AddZappiRow, the label here depends on the computed amount, so a percentage
            // that rounds to 0 gives an empty label.
            if (zappi > 0.0) temp = "労務費の" + bugaRow.BackhoeZappiPercent.ToString("F1") + "%";
            rw = new EstyRow("諸雑費", temp, "式", 1.0, zappi, "", 0, 1);
            tbl.Add(rw);
            return tbl;
        }
    }
}
