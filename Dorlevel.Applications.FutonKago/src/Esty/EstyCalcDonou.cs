/*
 * Builds the cost breakdown for weather-resistant large sandbags. Calc picks one of four build
 * variants from the process and the work-radius condition. Each variant appends top-level items to
 * res.Table and nests numbered unit-price tables (1号, 2号, …) under them, built by shared helpers
 * that add labour, material, machine, crane and miscellaneous rows. Calc can then append a removal
 * item whose table numbers continue from the last one the build used, and it finishes with a grand
 * total. Machine rows start at price 0 and get their price only after their nested day-rate table
 * is built, so that must happen before a table's total is read. The application data supplies the
 * water-shield sheet and the bag dimensions H, B and L that convert the per-bag price.
 */
using System;
using System.Collections.Generic;
using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Geometry;

namespace Dorlevel.Applications.FutonKago.Esty
{
    /// <summary>
    /// 耐候性大型土のう 工事価格計算の機能へのアクセスを担うクラス
    /// </summary>
    public class EstyCalcDonou
    {
        /// <summary>
        /// アプリケーションデータ
        /// </summary>
        private FutonKagoApplicationData _applicationData;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="applicationData">アプリケーションデータ</param>
        public EstyCalcDonou(FutonKagoApplicationData applicationData)
        {
            // The stored application data is read by the calc methods for the water-shield option,
            // the sheet name and quantity, and the bag dimensions H, B and L.
            _applicationData = applicationData;
        }
        #region 計算機能を呼び出すメンバ関数

        /// <summary>
        /// 耐候性大型土のう工事価値一式の計算
        /// </summary>
        /// <param name="num">袋数</param>
        /// <param name="naka">土 [m3]</param>
        /// <param name="input">耐候性大型土のう工事価値　計算条件</param>
        /// <param name="setting">積算設定値</param>
        /// <param name="res">耐候性大型土のう工事価値　計算結果</param>
        public void Calc(double num, double naka,
            EstyInput input, TankaSetting setting, ref EstyResult res)
        {
            // Reset first, because every later step only appends rows to res.Table and the total
            // at the end sums whatever the table holds.
            res.Init();
            // Uses num's default ToString, e.g. num = 10 gives "10m当りの金額(10袋)".
            res.EstySpec = "10m当りの金額(" + num.ToString() + "袋)";
            // The fill-soil quantity passes through unchanged to the variant methods.
            double dosha = naka;

            // iTblNo is the number the removal unit-price table takes: each build variant uses
            // tables 1 to iTblNo-1, so removal continues the numbering, e.g. CalcC uses 1号 to 4号
            // and removal starts at 5号.
            int iTblNo = 0;
            // MakeSetting prices making and setting as one combined item; any other process value
            // goes to the branches below, which price making and setting as two separate items.
            if (input.DonouProcess == EstyDonouProcess.MakeSetting)
            {
                // Under6m means backhoe placement; any other condition value is handled as the
                // crane case beyond 6 m.
                if (input.DonouCondition == EstyDonouCondition.Under6m)
                {
                    CalcA(num, dosha, setting, ref res);   // 製作and設置
                }
                else
                {
                    CalcB(num, dosha, setting, ref res);   // 製作and設置
                }
                // CalcA and CalcB use only 1号 and 2号, because CalcB's crane is a plain row with no
                // table of its own, so removal becomes 3号.
                iTblNo = 3;
            }
            else if (input.DonouCondition == EstyDonouCondition.Under6m)
            {
                CalcC(num, dosha, setting, ref res);       // 製作setting
                // CalcC uses 1号 to 4号: a making table and a setting table, each with its own
                // backhoe day-rate table.
                iTblNo = 5;
            }
            else
            {
                CalcD(num, dosha, setting, ref res);       // 製作setting
                // CalcD's setting table 3号 holds only a crane row with no nested table, so 4号 is
                // free for removal.
                iTblNo = 4;
            }

            // Removal is chosen by the condition alone, whatever the process; backhoe removal also
            // nests a day-rate table numbered iTblNo+1, while crane removal uses only iTblNo.
            if (input.CalcRemoveCost)
            {
                if (input.DonouCondition == EstyDonouCondition.Under6m)
                {
                    CalcRemoveCostBackhoe(iTblNo, num,
                        setting, ref res);                 // 撤去
                }
                else
                {
                    CalcRemoveCostClane(iTblNo, num,
                        setting, ref res);                 // 撤去
                }
            }

            // 足し込んだ金額を資料に反映
            EstyTable tbl = res.Table;
            // The grand total reads tbl.Money after every build and removal row is in, and before
            // this row itself is added.
            EstyRow row2 = new EstyRow("合計", "", "", 1.0, tbl.Money, "", -1);
            tbl.Add(row2);
        }
        #endregion

        /// <summary>
        /// 耐候性大型土のう　製作＋設置
        /// </summary>
        /// <param name="num">袋数</param>
        /// <param name="dosha">土 [m3]</param>
        /// <param name="setting">積算設定値</param>
        /// <param name="res">耐候性大型土のう工事価値　計算結果</param>
        /// <remarks>
        /// 耐候性大型土のう　
        ///  └製作・設置工 (num袋)
        ///     ├ 1号単価表  (num袋)  ──  単価表 ──′
        ///  　　├ 中詰め材
        ///  　　├ 遮水シート
        ///     ├ 2号単価表  (num袋)
        /// </remarks>
        private void CalcA(double num, double dosha, TankaSetting setting, ref EstyResult res)
        {
            // Both the fill rate and the parameter rows come from the sandbag pricing block of the
            // settings.
            BugaDonou donou = setting.Donou;
            // This parameter row supplies the daily output, staff days, backhoe days and
            // miscellaneous percentages for every table built below.
            BugaDonouRow bugaRow = donou.GetRow(EstyDonouProcess.MakeSetting, EstyDonouCondition.Under6m);

            EstyTable tbl = res.Table;
            tbl.TableName1 = "耐候性大型土のう標準工事費用";
            tbl.TableName2 = " (作業半径6m以下：バックホウ設置)";
            // Added with price 0 as a placeholder; its Tanka is assigned at the end from the
            // per-bag result of the nested 1号 table.
            EstyRow row1 = new EstyRow("耐候性大型土のう製作・設置工", "", "袋", num, 0.0, "1号単価表", -1);
            tbl.Add(row1);

            // Fill soil is priced at the sandbag block's soil rate for the dosha volume passed in
            // by Calc.
            tbl.Add(new EstyRow("中詰め材", "土砂", "m3", dosha, donou.GetTanka(BugaDonou.ETanka.Dosha), "", EstyCalc.DECP_DONOU_DOSHA));

            // The sheet row appears only when the application data asks for it; sheetNumber is a
            // string read with double.Parse, which throws FormatException if it isn't numeric.
            if (this._applicationData.ConsidersWaterShield)
            {
                EstyRow sheetRow = new EstyRow("遮水シート", _applicationData.sheetStandardName, "m2", double.Parse(_applicationData.sheetNumber),
                                               setting.GetTanka(TankaSetting.ETanka.WaterShield), "", -1);
                tbl.Add(sheetRow);
            }

            // 1号単価表
            EstyTable newTbl1 = new EstyTable();
            // Nesting the table under row1 makes it that item's breakdown; row1's summary already
            // points to 1号.
            row1.Add(newTbl1);
            newTbl1.TableName1 = "1号単価表";
            newTbl1.TableName2 = "耐候性大型土のう製作・設置10袋当り単価表";
            // ConstructPerDay is cast to int before the D format, so a fractional value is cut
            // off, e.g. 12.7 shows as "D=12袋".
            newTbl1.TableNote = string.Format("日当り施工量：D={0:D}袋", (int)bugaRow.ConstructPerDay);

            // roumuhi is the labour sum that becomes the base for the miscellaneous row.
            double roumuhi = AddWorkerRows(bugaRow, setting, ref newTbl1);
            AddMaterials(dosha, donou, ref newTbl1);

            string newSummary1 = "2号単価表";
            // The backhoe row goes in at price 0 and is priced below from the 2号 day-rate table;
            // it is kept so that table can be attached to it.
            EstyRow rowSet1 = AddBackhoeRow(bugaRow, newSummary1, ref newTbl1);
            // Miscellaneous is a share of labour only, so it needs roumuhi from AddWorkerRows.
            AddZappiRow(bugaRow, roumuhi, ref newTbl1);

            // バックホウ
            EstyTable newTbl2 = GetBackhoeTable(bugaRow, setting);
            rowSet1.Add(newTbl2);
            newTbl2.TableName1 = "2号単価表";
            // The backhoe row must be priced here, before newTbl1.Money is read for the 計 row, or
            // the machine cost would be missing from the 1号 total.
            rowSet1.Tanka = newTbl2.Money;

            row1.Tanka = newTbl1.MoneyTanka(10.0);                  // 労務費+材料費

            // Each 計 row takes its table's total before being added, so the total does not include
            // itself.
            EstyRow rowWork1 = new EstyRow("計", "", "", 1.0, newTbl1.Money, "", -1);
            newTbl1.Add(rowWork1);
            EstyRow rowMach1 = new EstyRow("計", "", "", 1.0, newTbl2.Money, "", -1);
            newTbl2.Add(rowMach1);

            // row1's final price is the per-bag figure derived from the 1号 ten-bag total, scaled
            // by bag volume when H×B×L is not 1.
            row1.Tanka = AddDonouTankaRow(rowWork1.Money, ref newTbl1);
        }

        /// <summary>
        /// 耐候性大型土のう　製作＋設置
        /// </summary>
        /// <param name="num">袋数</param>
        /// <param name="dosha">土 [m3]</param>
        /// <param name="setting">積算設定値</param>
        /// <param name="res">耐候性大型土のう工事価値　計算結果</param>
        private void CalcB(double num, double dosha, TankaSetting setting, ref EstyResult res)
        {
            BugaDonou donou = setting.Donou;
            // Same layout as the under-6 m combined case, but it uses the parameters for beyond 6
            // m.
            BugaDonouRow bugaRow = donou.GetRow(EstyDonouProcess.MakeSetting, EstyDonouCondition.Above6m);

            EstyTable tbl = res.Table;
            tbl.TableName1 = "耐候性大型土のう標準工事費用";
            tbl.TableName2 = "(作業半径6mを超え20m以下：ラフテレーンクレーン設置)";
            EstyRow row1 = new EstyRow("耐候性大型土のう製作・設置工", "", "袋", num, 0.0, "1号単価表", -1);
            tbl.Add(row1);

            tbl.Add(new EstyRow("中詰め材", "土砂", "m3", dosha, donou.GetTanka(BugaDonou.ETanka.Dosha), "", EstyCalc.DECP_DONOU_DOSHA));

            if (this._applicationData.ConsidersWaterShield)
            {
                EstyRow sheetRow = new EstyRow("遮水シート", _applicationData.sheetStandardName, "m2", double.Parse(_applicationData.sheetNumber),
                                               setting.GetTanka(TankaSetting.ETanka.WaterShield), "", -1);
                tbl.Add(sheetRow);
            }

            // 1号単価表
            EstyTable newTbl1 = new EstyTable();
            row1.Add(newTbl1);
            newTbl1.TableName1 = "1号単価表";
            newTbl1.TableName2 = "耐候性大型土のう製作・設置10袋当り単価表";
            newTbl1.TableNote = string.Format("日当り施工量：D={0:D}袋", (int)bugaRow.ConstructPerDay);

            double roumuhi = AddWorkerRows(bugaRow, setting, ref newTbl1);
            AddMaterials(dosha, donou, ref newTbl1);

            string newSummary1 = "2号単価表";
            EstyRow rowSet1 = AddBackhoeRow(bugaRow, newSummary1, ref newTbl1);
            // The crane row sits in the same 1号 table beside the backhoe row; it has no nested
            // table, so no extra table number is used.
            AddCraneRow(bugaRow, setting, ref newTbl1);
            AddZappiRow(bugaRow, roumuhi, ref newTbl1);

            // バックホウ
            EstyTable newTbl2 = GetBackhoeTable(bugaRow, setting);
            rowSet1.Add(newTbl2);
            newTbl2.TableName1 = "2号単価表";
            rowSet1.Tanka = newTbl2.Money;

            row1.Tanka = newTbl1.MoneyTanka(10.0);                  // 労務費+材料費

            EstyRow rowWork1 = new EstyRow("計", "", "", 1.0, newTbl1.Money, "", -1);
            newTbl1.Add(rowWork1);
            EstyRow rowMach1 = new EstyRow("計", "", "", 1.0, newTbl2.Money, "", -1);
            newTbl2.Add(rowMach1);

            // The per-bag price replaces row1's price, as in the backhoe variant.
            row1.Tanka = AddDonouTankaRow(rowWork1.Money, ref newTbl1);
        }

        /// <summary>
        /// 耐候性大型土のう　製作＋投入
        /// </summary>
        /// <param name="num">袋数</param>
        /// <param name="dosha">土 [m3]</param>
        /// <param name="setting">積算設定値</param>
        /// <param name="res">耐候性大型土のう工事価値　計算結果</param>
        private void CalcC(double num, double dosha, TankaSetting setting, ref EstyResult res)
        {
            BugaDonou donou = setting.Donou;

            EstyTable tbl = res.Table;
            tbl.TableName1 = "耐候性大型土のう標準工事費用";
            tbl.TableName2 = "(作業半径6m以下：バックホウ設置・撤去)";
            EstyRow row1 = new EstyRow("耐候性大型土のう製作工", "", "袋", num, 0.0, "1号単価表", -1);
            tbl.Add(row1);

            tbl.Add(new EstyRow("中詰め材", "土砂", "m3", dosha, donou.GetTanka(BugaDonou.ETanka.Dosha), "", EstyCalc.DECP_DONOU_DOSHA));

            if (this._applicationData.ConsidersWaterShield)
            {
                EstyRow sheetRow = new EstyRow("遮水シート", _applicationData.sheetStandardName, "m2", double.Parse(_applicationData.sheetNumber),
                                               setting.GetTanka(TankaSetting.ETanka.WaterShield), "", -1);
                tbl.Add(sheetRow);
            }

            // A second top-level item for setting, priced from 3号 in the same way row1 is priced
            // from 1号.
            EstyRow row2 = new EstyRow("耐候性大型土のう設置工", "", "袋", num, 0.0, "3号単価表", -1);
            tbl.Add(row2);

            // Parameters for making alone under 6 m; the setting parameters are loaded separately
            // below.
            BugaDonouRow bugaRow = donou.GetRow(EstyDonouProcess.Make, EstyDonouCondition.Under6m);
            EstyTable newTbl1 = new EstyTable();
            row1.Add(newTbl1);
            newTbl1.TableName1 = "1号単価表";
            newTbl1.TableName2 = "耐候性大型土のう製作10袋当り単価表";
            newTbl1.TableNote = string.Format("日当り施工量：D={0:D}袋", (int)bugaRow.ConstructPerDay);

            double roumuhi = AddWorkerRows(bugaRow, setting, ref newTbl1);
            // Materials go only into the making table; the setting table gets labour, backhoe and
            // miscellaneous rows only.
            AddMaterials(dosha, donou, ref newTbl1);

            // バックホウ
            string newSummary1 = "2号単価表";
            EstyRow rowSet1 = AddBackhoeRow(bugaRow, newSummary1, ref newTbl1);
            AddZappiRow(bugaRow, roumuhi, ref newTbl1);

            // The 2号 day-rate table uses the making parameters; its backhoe row is priced further
            // down, before the 1号 total is read.
            EstyTable newTbl3 = GetBackhoeTable(bugaRow, setting);
            rowSet1.Add(newTbl3);
            newTbl3.TableName1 = "2号単価表";

            // bugaRow is reused, so every table built after this point reads the setting
            // parameters.
            bugaRow = donou.GetRow(EstyDonouProcess.Setting, EstyDonouCondition.Under6m);
            EstyTable newTbl2 = new EstyTable();
            row2.Add(newTbl2);
            newTbl2.TableName1 = "3号単価表";
            newTbl2.TableName2 = "耐候性大型土のう設置10袋当り単価表";
            newTbl2.TableNote = string.Format("日当り施工量：D={0:D}袋", (int)bugaRow.ConstructPerDay);

            // roumuhi is overwritten, so 3号's miscellaneous row is based on setting labour alone.
            roumuhi = AddWorkerRows(bugaRow, setting, ref newTbl2);

            // バックホウ
            string newSummary2 = "4号単価表";
            EstyRow rowSet2 = AddBackhoeRow(bugaRow, newSummary2, ref newTbl2);
            AddZappiRow(bugaRow, roumuhi, ref newTbl2);

            // バックホウ
            EstyTable newTbl4 = GetBackhoeTable(bugaRow, setting);
            rowSet2.Add(newTbl4);
            newTbl4.TableName1 = "4号単価表";
            rowSet2.Tanka = newTbl4.Money;

            // rowSet1 is priced only now, but still before newTbl1.Money is read, so 1号 includes
            // its backhoe cost.
            rowSet1.Tanka = newTbl3.Money;
            row1.Tanka = newTbl1.MoneyTanka(10.0);						// 労務費+材料費
            row2.Tanka = newTbl2.MoneyTanka(10.0);						// 労務費+材料費

            EstyRow rowWork1 = new EstyRow("計", "", "", 1.0, newTbl1.Money, "", -1);
            newTbl1.Add(rowWork1);
            EstyRow rowMach1 = new EstyRow("計", "", "", 1.0, newTbl3.Money, "", -1);
            newTbl3.Add(rowMach1);

            EstyRow rowWork2 = new EstyRow("計", "", "", 1.0, newTbl2.Money, "", -1);
            newTbl2.Add(rowWork2);
            EstyRow rowMach2 = new EstyRow("計", "", "", 1.0, newTbl4.Money, "", -1);
            newTbl4.Add(rowMach2);

            // Both top-level items get their per-bag prices from their own ten-bag totals.
            row1.Tanka = AddDonouTankaRow(rowWork1.Money, ref newTbl1);
            row2.Tanka = AddDonouTankaRow(rowWork2.Money, ref newTbl2);
        }

        /// <summary>
        /// 耐候性大型土のう　製作＋投入(6m超え20m以下用)
        /// </summary>
        /// <param name="num">袋数</param>
        /// <param name="dosha">土 [m3]</param>
        /// <param name="setting">積算設定値</param>
        /// <param name="res">耐候性大型土のう工事価値　計算結果</param>
        private void CalcD(double num, double dosha, TankaSetting setting, ref EstyResult res)
        {
            BugaDonou donou = setting.Donou;

            EstyTable tbl = res.Table;
            tbl.TableName1 = "耐候性大型土のう標準工事費用";
            tbl.TableName2 = "(作業半径6mを超え20m以下：ラフテレーンクレーン設置・撤去)";
            EstyRow row1 = new EstyRow("耐候性大型土のう製作工", "", "袋", num, 0.0, "1号単価表", -1);
            tbl.Add(row1);

            tbl.Add(new EstyRow("中詰め材", "土砂", "m3", dosha, donou.GetTanka(BugaDonou.ETanka.Dosha), "", EstyCalc.DECP_DONOU_DOSHA));

            if (this._applicationData.ConsidersWaterShield)
            {
                EstyRow sheetRow = new EstyRow("遮水シート", _applicationData.sheetStandardName, "m2", double.Parse(_applicationData.sheetNumber),
                                                setting.GetTanka(TankaSetting.ETanka.WaterShield), "", -1);
                tbl.Add(sheetRow);
            }

            EstyRow row2 = new EstyRow("耐候性大型土のう設置工", "", "袋", num, 0.0, "3号単価表", -1);
            tbl.Add(row2);

            // The making parameters are for beyond 6 m, but making still uses a backhoe and a 2号
            // day-rate table; only setting switches to the crane.
            BugaDonouRow bugaRow = donou.GetRow(EstyDonouProcess.Make, EstyDonouCondition.Above6m);
            EstyTable newTbl1 = new EstyTable();
            row1.Add(newTbl1);
            newTbl1.TableName1 = "1号単価表";
            newTbl1.TableName2 = "耐候性大型土のう製作10袋当り単価表";
            newTbl1.TableNote = string.Format("日当り施工量：D={0:D}袋", (int)bugaRow.ConstructPerDay);

            double roumuhi = AddWorkerRows(bugaRow, setting, ref newTbl1);
            AddMaterials(dosha, donou, ref newTbl1);

            // バックホウ
            string newSummary1 = "2号単価表";
            EstyRow rowSet1 = AddBackhoeRow(bugaRow, newSummary1, ref newTbl1);
            AddZappiRow(bugaRow, roumuhi, ref newTbl1);

            EstyTable newTbl3 = GetBackhoeTable(bugaRow, setting);
            rowSet1.Add(newTbl3);
            newTbl3.TableName1 = "2号単価表";

            bugaRow = donou.GetRow(EstyDonouProcess.Setting, EstyDonouCondition.Above6m);
            EstyTable newTbl2 = new EstyTable();
            row2.Add(newTbl2);
            newTbl2.TableName1 = "3号単価表";
            newTbl2.TableName2 = "耐候性大型土のう設置10袋当り単価表";
            newTbl2.TableNote = string.Format("日当り施工量：D={0:D}袋", (int)bugaRow.ConstructPerDay);

            roumuhi = AddWorkerRows(bugaRow, setting, ref newTbl2);

            // ラフテレーンクレーン賃料
            AddCraneRow(bugaRow, setting, ref newTbl2);

            AddZappiRow(bugaRow, roumuhi, ref newTbl2);

            // Must be set before newTbl1.Money is read for the 1号 total.
            rowSet1.Tanka = newTbl3.Money;
            row1.Tanka = newTbl1.MoneyTanka(10.0);						// 労務費+材料費
            row2.Tanka = newTbl2.MoneyTanka(10.0);						// 労務費+材料費

            EstyRow rowWork1 = new EstyRow("計", "", "", 1.0, newTbl1.Money, "", -1);
            newTbl1.Add(rowWork1);
            EstyRow rowMach1 = new EstyRow("計", "", "", 1.0, newTbl3.Money, "", -1);
            newTbl3.Add(rowMach1);

            // Only the setting table gets a 計 row here, because its crane row has no separate
            // machine table.
            EstyRow rowWork2 = new EstyRow("計", "", "", 1.0, newTbl2.Money, "", -1);
            newTbl2.Add(rowWork2);

            row1.Tanka = AddDonouTankaRow(rowWork1.Money, ref newTbl1);
            row2.Tanka = AddDonouTankaRow(rowWork2.Money, ref newTbl2);
        }

        /// <summary>
        /// 耐候性大型土のう　撤去
        /// </summary>
        /// <param name="tblNo">単価表No</param>
        /// <param name="num">袋数</param>
        /// <param name="setting">積算設定値</param>
        /// <param name="res">耐候性大型土のう工事価値　計算結果</param>
        private void CalcRemoveCostBackhoe(int tblNo, double num, TankaSetting setting, ref EstyResult res)
        {
            BugaDonou donou = setting.Donou;

            EstyTable tbl = res.Table;
            // For example, tblNo = 3 gives "3号単価表", used both as the top-level item's reference
            // and as the nested table's title.
            string summary = tblNo.ToString() + "号単価表";
            EstyRow row = new EstyRow("耐候性大型土のう撤去工", "", "袋", num, 0.0, summary, -1);
            tbl.Add(row);

            // Removal parameters for under 6 m set the daily output, staff days, backhoe days and
            // percentages of this table.
            BugaDonouRow bugaRow = donou.GetRow(EstyDonouProcess.Remove, EstyDonouCondition.Under6m);
            EstyTable newTbl = new EstyTable();
            row.Add(newTbl);
            newTbl.TableName1 = summary;
            newTbl.TableName2 = "耐候性大型土のう撤去10袋当り単価表";
            newTbl.TableNote = string.Format("日当り施工量：D={0:D}袋", (int)bugaRow.ConstructPerDay);

            // The backhoe day-rate table takes the next number, e.g. tblNo 3 gives 4号.
            int no = tblNo + 1;
            summary = no.ToString() + "号単価表";

            // 労務費
            double roumuhi = AddWorkerRows(bugaRow, setting, ref newTbl, false);

            // バックホウ
            EstyRow rowSet = AddBackhoeRow(bugaRow, summary, ref newTbl);

            AddZappiRow(bugaRow, roumuhi, ref newTbl);            

            // バックホウ
            EstyTable newTbl2 = GetBackhoeTable(bugaRow, setting);
            rowSet.Add(newTbl2);
            newTbl2.TableName1 = summary;
            // Priced before newTbl.Money is read, so the removal total includes the backhoe.
            rowSet.Tanka = newTbl2.Money;

            row.Tanka = newTbl.MoneyTanka(10.0);						// 労務費

            EstyRow rowWork1 = new EstyRow("計", "", "", 1.0, newTbl.Money, "", -1);
            newTbl.Add(rowWork1);
            EstyRow rowMach1 = new EstyRow("計", "", "", 1.0, newTbl2.Money, "", -1);
            newTbl2.Add(rowMach1);

            // The removal item's price is the per-bag figure from this table's ten-bag total.
            row.Tanka = AddDonouTankaRow(rowWork1.Money, ref newTbl);
        }

        /// <summary>
        /// 耐候性大型土のう　撤去(6m超え20m以下用)
        /// </summary>
        /// <param name="tblNo">単価表No</param>
        /// <param name="num">袋数</param>
        /// <param name="setting">積算設定値</param>
        /// <param name="res">耐候性大型土のう工事価値　計算結果</param>
        private void CalcRemoveCostClane(int tblNo, double num, TankaSetting setting, ref EstyResult res)
        {
            BugaDonou donou = setting.Donou;

            EstyTable tbl = res.Table;
            string summary = tblNo.ToString() + "号単価表";
            EstyRow row = new EstyRow("耐候性大型土のう撤去工", "", "袋", num, 0.0, summary, -1);
            tbl.Add(row);

            // Removal parameters for beyond 6 m; this table is priced with a crane row and has no
            // backhoe day-rate table, so only tblNo is used.
            BugaDonouRow bugaRow = donou.GetRow(EstyDonouProcess.Remove, EstyDonouCondition.Above6m);
            EstyTable newTbl = new EstyTable();
            row.Add(newTbl);
            newTbl.TableName1 = summary;
            newTbl.TableName2 = "耐候性大型土のう撤去10袋当り単価表";
            newTbl.TableNote = string.Format("日当り施工量：D={0:D}袋", (int)bugaRow.ConstructPerDay);

            // 労務費
            double roumuhi = AddWorkerRows(bugaRow, setting, ref newTbl, false);

            // ラフテレーンクレーン賃料
            AddCraneRow(bugaRow, setting, ref newTbl);

            AddZappiRow(bugaRow, roumuhi, ref newTbl);

            row.Tanka = newTbl.MoneyTanka(10.0);						// 労務費

            EstyRow rowWork1 = new EstyRow("計", "", "", 1.0, newTbl.Money, "", -1);
            newTbl.Add(rowWork1);

            // The removal item gets its per-bag price from the ten-bag total.
            row.Tanka = AddDonouTankaRow(rowWork1.Money, ref newTbl);
        }

        /// <summary>
        /// 1袋(1m3)当り単価行の追加
        /// </summary>
        /// <param name="moneyTen">労務費</param>
        /// <param name="tbl">単価表</param>
        /// <returns></returns>
        private double AddDonouTankaRow(double moneyTen, ref EstyTable tbl)
        {
            // The ten-bag total is divided by 10 and rounded to 0 digits, e.g. 123456 gives 12346;
            // that value is shown as the 1.000 m3 per-bag row, with NaN as its price.
            double dMoney = MathUtils.RoundOff(moneyTen / 10, 0);
            // 1袋(1m3)当り単価行の追加
            tbl.Add(new EstyRow("１袋(1.000m3)当り", "", "", dMoney, double.NaN, "H1000×B1000×L1000", -1));

            // Scales the 1 m3 bag price by bag volume, e.g. H = B = L = 1.1 gives 12346 × 1.331 =
            // 16432.526, rounded to 16433.
            double money = MathUtils.RoundOff(dMoney * _applicationData.H * _applicationData.B * _applicationData.L, 0);
            // The conversion row is added only when the scaled price differs from the 1 m3 price;
            // with H×B×L equal to 1 the table ends at the 1.000 m3 row.
            if (1.0e-10 < Math.Abs(dMoney - money))
            {
                double sizeV    = _applicationData.H * _applicationData.B * _applicationData.L;
                string work1    = String.Format("１袋({0:0.000}m3)当り換算単価", sizeV);
                // H, B and L are stored in metres and shown in millimetres, e.g. 1.1 gives
                // "H1100×B1100×L1100".
                string sumWork1 = String.Format("H{0:0}×B{1:0}×L{2:0}",
                    _applicationData.H * 1000, _applicationData.B * 1000, _applicationData.L * 1000);

                tbl.Add(new EstyRow(work1, "", "", money, double.NaN, sumWork1, -1));
            }
            // Returns the volume-adjusted price, which callers assign as the top-level item's unit
            // price.
            return money;
        }

        /// <summary>
        /// 世話役・特殊作業員・普通作業員の行追加
        /// </summary>
        /// <param name="bugaRow">バックホウ単価表</param>
        /// <param name="setting">積算設定値</param>
        /// <param name="tbl">耐候性大型土のう工事価値　計算結果</param>
        /// <returns>合計金額</returns>
        private double AddWorkerRows(BugaDonouRow bugaRow, TankaSetting setting, ref EstyTable tbl, bool addGeneral = true)
        {
            double roumuhi = 0;
            // The summary shows the staff count over daily output, e.g. 2 gives "2×10/D" and 1.5
            // gives "1.5×10/D".
            string fmt = "{0:0.#}×10/D";

            // 世話役
            string sumWork = string.Format(fmt, bugaRow.StaffSewayaku);
            // The quantity is the person-days from the parameter row, priced at the settings'
            // labour rate; the staff count appears only in the summary text.
            EstyRow rowWork = new EstyRow("世話役", "", "人", bugaRow.DaysSewayaku,
                setting.GetTanka(TankaSetting.ETanka.Sewayaku), sumWork, -1);
            // Each row's Money adds to the labour sum that callers pass to AddZappiRow.
            roumuhi += rowWork.Money;
            tbl.Add(rowWork);

            // 特殊作業員
            sumWork = string.Format(fmt, bugaRow.StaffWorkerS);
            rowWork = new EstyRow("特殊作業員", "", "人", bugaRow.DaysWorkerS,
                setting.GetTanka(TankaSetting.ETanka.WorkerSpecial), sumWork, -1);
            roumuhi += rowWork.Money;
            tbl.Add(rowWork);

            // Build tables include the general worker; removal tables pass false and skip it.
            if (addGeneral)
            {
                // 普通作業員
                sumWork = string.Format(fmt, bugaRow.StaffWorkerG);
                rowWork = new EstyRow("普通作業員", "", "人", bugaRow.DaysWorkerG,
                    setting.GetTanka(TankaSetting.ETanka.WorkerGeneral), sumWork, -1);
                roumuhi += rowWork.Money;
                tbl.Add(rowWork);
            }
            return roumuhi;
        }

        /// <summary>
        /// 耐候性大型土のうの行追加
        /// </summary>
        /// <param name="dosha">土 [m3]</param>
        /// <param name="donou">土のう　積算</param>
        /// <param name="tbl">耐候性大型土のう工事価値　計算結果</param>
        private void AddMaterials(double dosha, BugaDonou donou, ref EstyTable tbl)
        {
            // The bag quantity is donou.DonouNum from the pricing block, not Calc's num, priced at
            // the sandbag rate.
            tbl.Add(new EstyRow("耐候性大型土のう", "φ1100×1100(2t用、短期仮設)", "袋",
                donou.DonouNum, donou.GetTanka(BugaDonou.ETanka.Donou), "", 0));
        }

        /// <summary>
        /// バックホウ 名称と規格
        /// </summary>
        private const string NameBackhoe = "バックホウ運転(クレーン仕様)";
        /// <summary>
        /// This spec text is shared by the backhoe operation row and the machine-rental row of the
        /// day-rate table.
        /// </summary>
        private const string KikakuBackhoe = "バックホウ 標準型・クレーン機能付き\n"
                                            + "超低騒音型・排出ガス対策型(第3次)\n"
                                            + "山積 0.8m3(平積 0.6m3) 吊能力 2.9t";

        /// <summary>
        /// バックホウ賃料　行
        /// </summary>
        /// <param name="bugaRow">バックホウ単価表</param>
        /// <param name="summary">摘要</param>
        /// <param name="tbl">耐候性大型土のう工事価値　計算結果</param>
        /// <returns>行</returns>
        private EstyRow AddBackhoeRow(BugaDonouRow bugaRow, string summary, ref EstyTable tbl)
        {
            // Price 0 is a placeholder: callers set Tanka from the Money of the table
            // GetBackhoeTable builds, and attach that table to the returned row.
            EstyRow retVal = new EstyRow(NameBackhoe, KikakuBackhoe, "日", bugaRow.DaysBackhoe, 0.0,
                summary, -1, KindOfEstyMachineRent.GeneralUse);
            tbl.Add(retVal);
            return retVal;
        }

        /// <summary>
        /// ラフテレーンクレーン 名称と規格
        /// </summary>
        private const string NameRoughCrane = "ラフテレーンクレーン賃料";
        private const string KikakuRoughCrane = "油圧伸縮ジブ型\n排出ガス対策型(第3次) 25t吊り";

        /// <summary>
        /// ラフテレーンクレーン賃料　行
        /// </summary>
        /// <param name="bugaRow">バックホウ単価表</param>
        /// <param name="setting">積算設定値</param>
        /// <param name="tbl">耐候性大型土のう工事価値　計算結果</param>
        private EstyRow AddCraneRow(BugaDonouRow bugaRow, TankaSetting setting, ref EstyTable tbl)
        {
            // The quantity is DaysConstructTen days at the settings' crane rental rate; this row
            // gets no nested day-rate table.
            EstyRow retVal = new EstyRow(NameRoughCrane, KikakuRoughCrane, "日",
                bugaRow.DaysConstructTen, setting.GetTanka(TankaSetting.ETanka.RoughTerrainCraneRental),
                "", -1, KindOfEstyMachineRent.Crane);
            tbl.Add(retVal);
            return retVal;
        }

        /// <summary>
        /// 諸雑費　行
        /// </summary>
        /// <param name="bugaRow">バックホウ単価表</param>
        /// <param name="roumu">労務費合計 [円]</param>
        /// <param name="tbl">耐候性大型土のう工事価値　計算結果</param>
        private void AddZappiRow(BugaDonouRow bugaRow, double roumu, ref EstyTable tbl)
        {
            string sumZappi = "";
            // The summary text appears only when the percentage is positive; the row is added even
            // when its amount is 0.
            if (0 < bugaRow.ZappiPercent)
            {
                sumZappi = "労務費の" + bugaRow.ZappiPercent.ToString("0.#") + "%";
            }

            // A share of labour rounded to 0 digits, e.g. roumu 50000 at 2.5 % gives 1250, with
            // summary "労務費の2.5%".
            double dZappi = MathUtils.RoundOff(roumu * bugaRow.ZappiPercent / 100, 0);
            tbl.Add(new EstyRow("諸雑費", sumZappi, "式", 1, dZappi, "", 0));
        }

        /// <summary>
        /// バックホウ運転1日当り単価の単価表を取得
        /// </summary>
        /// <param name="bugaRow">バックホウ単価表</param>
        /// <param name="setting">積算設定値</param>
        /// <returns>"バックホウ運転1日当り単価表"を戻す</returns>
        private EstyTable GetBackhoeTable(BugaDonouRow bugaRow, TankaSetting setting)
        {
            // Only the descriptive name is set here; callers assign TableName1 with the table
            // number.
            EstyTable retTbl = new EstyTable() 
                { TableName2 = "バックホウ運転1日当り単価表" };

            double roumu = 0;
            // The driver is the only labour row, so the driver's cost alone is the base for this
            // table's miscellaneous row.
            EstyRow row = new EstyRow("特殊運転手", "", "人",bugaRow.BackhoeStaffDriverS, 
                setting.GetTanka(TankaSetting.ETanka.DriverSpecial), "", 1);
            roumu += row.Money;
            retTbl.Add(row);

            retTbl.Add(new EstyRow("燃料費", "軽油", "リットル", bugaRow.BackhoeFuel,
                setting.GetTanka(TankaSetting.ETanka.Fuel), "", EstyCalc.DECP_FUEL));

            // The rental rate comes from the sandbag pricing block, while the driver and fuel
            // rates come from the general settings.
            retTbl.Add(new EstyRow("機械賃料", KikakuBackhoe, 
                "日", bugaRow.BackhoeMachineCosts, setting.Donou.GetTanka(BugaDonou.ETanka.MachineRental),
                "", -1, KindOfEstyMachineRent.GeneralUse));

            // For example, a driver cost of 20000 at 2 % gives 400 and the summary "労務費の2.0%".
            double dZappi = MathUtils.RoundOff(roumu * bugaRow.BackhoeZappiPercent / 100, 0);
            string sum = "";
            // Unlike AddZappiRow, the summary depends on the rounded amount, so a percentage that
            // rounds to 0 yen shows no text.
            if (0 < dZappi)
            {
                sum = "労務費の" + bugaRow.BackhoeZappiPercent.ToString("F1") + "%";
            }
            retTbl.Add(new EstyRow("諸雑費", sum, "式", 1, dZappi, "", 0));
            return retTbl;
        }
    }
}
