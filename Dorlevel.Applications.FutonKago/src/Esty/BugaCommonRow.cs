/*
 * Holds one labor-rate row for the estimate sheet and works out worker and backhoe days per ten
 * units in one of two modes, chosen by IsInputDays. When IsInputDays is false, each Days property
 * is computed on every read from the Staff rates and ConstructPerDay, and its setter drops the
 * value. When it is true, the Days properties return and store their backing fields as given.
 * SetStaff and SetDays fill a row and pick the mode. Copy takes every value from another row and
 * copies the mode flag before the days so the setters keep them. The backhoe and material-percent
 * fields are stored as given and are not used in any calculation here.
 */
using System;
using Dorlevel.Geometry;
using Dorlevel.Applications.FutonKago.Data;

namespace Dorlevel.Applications.FutonKago.Esty
{
    /// <summary>
    /// 歩掛計算書の共通データ行.
    /// </summary>
    [Serializable]
    public class BugaCommonRow
    {
        /// <summary>
        /// 工種.
        /// </summary>
        public int Process { get; set; }

        /// <summary>
        /// 作業条件.
        /// </summary>
        public int Condition { get; set; }

        /// <summary>
        /// 世話役歩掛.
        /// </summary>
        public double StaffSewayaku { get; set; }

        /// <summary>
        /// 特殊作業員(S)歩掛.
        /// </summary>
        public double StaffWorkerS { get; set; }

        /// <summary>
        /// 普通作業員(G)歩掛.
        /// </summary>
        public double StaffWorkerG { get; set; }

        /// <summary>
        /// 日当たり製作数量.
        /// </summary>
        public double ConstructPerDay { get; set; }

        /// <summary>
        /// 10あたりの量.
        /// </summary>
        public double DaysConstructTen
        {
            // The rounded form of DaysConstructTenNonRound, passed through MathUtils.RoundOff with
            // 3. DaysBackhoe returns this value in rate mode.
            get { return MathUtils.RoundOff(this.DaysConstructTenNonRound, 3); }
        }
        /// <summary>
        /// Days needed to build ten units at the ConstructPerDay rate, with no rounding. The
        /// computed Days properties multiply this raw value, so rounding is applied once, to the
        /// product. Example: ConstructPerDay 36 gives 10 / 36 = 0.2777…, and a StaffSewayaku of 1.0
        /// makes DaysSewayaku RoundOff(0.2777…, 3).
        /// </summary>
        public double DaysConstructTenNonRound
        {
            get
            {
                double ret = 0.0;
                // A zero or negative daily quantity gives 0 instead of a division by it, so every
                // computed Days value of that row is 0 too.
                if (this.ConstructPerDay > 0)
                    ret = 10.0 / this.ConstructPerDay;
                return ret;
            }
        }
        /// <summary>
        /// 直接入力か間接入力判定フラグ.
        /// true: 歩掛 → 日 計算 false: 日 → 歩掛計算.
        /// </summary>
        public bool IsInputDays { get; set; }

        /// <summary>
        /// 世話役日数.
        /// </summary>
        public double DaysSewayaku
        {
            get 
            {
                // In input mode the stored value is returned unchanged. Otherwise the days come
                // from the rate: ConstructPerDay 52 with a rate of 1.0 gives 10 / 52 = 0.1923…
                // before rounding.
                if (this.IsInputDays)
                    return this._daysSewayaku;
                else
                    return MathUtils.RoundOff(this.DaysConstructTenNonRound * this.StaffSewayaku, 3); 
            }
            // The value is kept only in input mode and is silently discarded in rate mode, so
            // IsInputDays must be true before a days value is assigned. The same rule holds for
            // the other three Days setters.
            set { if(this.IsInputDays) this._daysSewayaku = value; }
        }
        /// <summary>
        /// Backing store for DaysSewayaku in input mode. It keeps its old value while the row is in
        /// rate mode and shows again if IsInputDays becomes true.
        /// </summary>
        private double _daysSewayaku;

        /// <summary>
        /// 特殊作業員(S)日数.
        /// </summary>
        public double DaysWorkerS
        {
            get
            {
                if (this.IsInputDays)
                    return this._daysWorkerS;
                else
                    return MathUtils.RoundOff(this.DaysConstructTenNonRound * this.StaffWorkerS, 3);
            }
            set { if(this.IsInputDays) this._daysWorkerS = value; }
        }
        private double _daysWorkerS;

        /// <summary>
        /// 普通作業員(G)日数.
        /// </summary>
        public double DaysWorkerG
        {
            get
            {
                if (this.IsInputDays)
                    return this._daysWorkerG;
                else
                    return MathUtils.RoundOff(this.DaysConstructTenNonRound * this.StaffWorkerG, 3);
            }
            set { if(this.IsInputDays) this._daysWorkerG = value; }
        }
        private double _daysWorkerG;

        /// <summary>
        /// バックホウ日数.
        /// </summary>
        public double DaysBackhoe
        {
            get
            {  
                // Unlike the worker days, rate mode returns DaysConstructTen with no rate factor,
                // so backhoe days equal the rounded days per ten units.
                if (this.IsInputDays)
                    return this._daysBackhoe;
                else
                    return this.DaysConstructTen;
            }
            set { if(this.IsInputDays) this._daysBackhoe = value; }
        }
        private double _daysBackhoe;

        /// <summary>
        /// 雑材料率(%).
        /// </summary>
        public double ZappiPercent { get; set; }

        /// <summary>
        /// バクホー運転員(特殊作業員)(人).
        /// </summary>
        public double BackhoeStaffDriverS { get; set; }

        /// <summary>
        /// バックホウ燃料(日).
        /// </summary>
        public double BackhoeFuel { get; set; }

        /// <summary>
        /// バックホウ機械(供用)(日).
        /// </summary>
        public double BackhoeMachineCosts { get; set; }

        /// <summary>
        /// バックホウ雑材料率(%).
        /// </summary>
        public double BackhoeZappiPercent { get; set; }

        /// <summary>
        /// コンストラクタ.
        /// 直接入力か間接入力判定フラグは, false で初期化.
        /// </summary>
        public BugaCommonRow()
        {
            // A new row starts in rate mode. It reports computed days, all 0 until ConstructPerDay
            // is positive, and drops days assigned before SetDays.
            this.IsInputDays = false;
        }
        /// <summary>
        /// 作業歩掛りをセットします.
        /// </summary>
        /// <param name="process">工種.</param>
        /// <param name="condition">作業条件.</param>
        /// <param name="staffSewayaku">世話役歩掛.</param>
        /// <param name="staffWorkerS">特殊作業員(S)歩掛.</param>
        /// <param name="staffWorkerG">普通作業員(G)歩掛.</param>
        /// <param name="constrcutPerDay">日当たり製作数.</param>
        /// <param name="zappiPercent">雑材料率(%)</param>
        /// <param name="backhoeStaffDriverS">バックホウ運転員(特殊作業員)(人)</param>
        /// <param name="backhoeFuel">バックホウ燃料(日)</param>
        /// <param name="backhoeMachineCosts">バックホウ機械(供用)(日)</param>
        /// <param name="backhoeZappiPercent">バックホウ雑材料率(%)</param>
        public void SetStaff(int process, int condition, 
            double staffSewayaku, double staffWorkerS, double staffWorkerG, double constrcutPerDay,
            double zappiPercent = 0.0, double backhoeStaffDriverS = 0.0, double backhoeFuel = 0.0, double backhoeMachineCosts = 0.0, double backhoeZappiPercent = 0.0)
        {
            // Rate mode is set first, so the Days properties are worked out from the values
            // assigned below. Days stored earlier stay in the backing fields but are hidden.
            this.IsInputDays = false;

            this.Process = process;
            this.Condition = condition;
            this.StaffSewayaku = staffSewayaku;
            this.StaffWorkerS = staffWorkerS;
            this.StaffWorkerG = staffWorkerG;
            this.ConstructPerDay = constrcutPerDay;
            this.ZappiPercent = zappiPercent;
            this.BackhoeStaffDriverS = backhoeStaffDriverS;
            this.BackhoeFuel = backhoeFuel;
            this.BackhoeMachineCosts = backhoeMachineCosts;
            this.BackhoeZappiPercent = backhoeZappiPercent;
        }
        /// <summary>
        /// 作業歩掛りをセットします.
        /// </summary>
        /// <param name="process">工種.</param>
        /// <param name="condition">作業条件.</param>
        /// <param name="daysSewayaku">世話役日数.</param>
        /// <param name="daysWorkerS">特殊作業員(S)日数.</param>
        /// <param name="daysWorkerG">普通作業員(G)日数.</param>
        /// <param name="daysBackhow">バックホウ日数.</param>
        /// <param name="zappiPercent">雑材料率(%)</param>
        /// <param name="backhoeStaffDriverS">バックホウ運転員(特殊作業員)(人)</param>
        /// <param name="backhoeFuel">バックホウ燃料(日)</param>
        /// <param name="backhoeMachineCosts">バックホウ機械(供用)(日)</param>
        /// <param name="backhoeZappiPercent">バックホウ雑材料率(%)</param>
        public void SetDays(int process, int condition,
            double daysSewayaku, double daysWorkerS, double daysWorkerG, double daysBackhow,
            double zappiPercent = 0.0, double backhoeStaffDriverS = 0.0, double backhoeFuel = 0.0, double backhoeMachineCosts = 0.0, double backhoeZappiPercent = 0.0)
        {
            // The mode must be set before the Days assignments below, because their setters
            // discard values while IsInputDays is false. The Staff rates and ConstructPerDay keep
            // their earlier values.
            this.IsInputDays = true;

            this.Process = process;
            this.Condition = condition;
            this.DaysSewayaku = daysSewayaku;
            this.DaysWorkerS = daysWorkerS;
            this.DaysWorkerG = daysWorkerG;
            this.DaysBackhoe = daysBackhow;
            this.ZappiPercent = zappiPercent;
            this.BackhoeStaffDriverS = backhoeStaffDriverS;
            this.BackhoeFuel = backhoeFuel;
            this.BackhoeMachineCosts = backhoeMachineCosts;
            this.BackhoeZappiPercent = backhoeZappiPercent;
        }
        /// <summary>
        /// 複写.
        /// </summary>
        /// <param name="src">行データ.</param>
        public void Copy(BugaCommonRow src)
        {
            this.Process = src.Process;
            this.Condition = src.Condition;
            // The mode is copied before the days so that, in input mode, the Days setters below
            // accept the source values.
            this.IsInputDays = src.IsInputDays;

            // Rates and daily quantity are copied before the days. In rate mode the Days setters
            // ignore the source values, and this row then works out the same days from these
            // copied inputs.
            this.StaffSewayaku = src.StaffSewayaku;
            this.StaffWorkerS = src.StaffWorkerS;
            this.StaffWorkerG = src.StaffWorkerG;
            this.ConstructPerDay = src.ConstructPerDay;

            this.DaysSewayaku = src.DaysSewayaku;
            this.DaysWorkerS = src.DaysWorkerS;
            this.DaysBackhoe = src.DaysBackhoe;
            this.DaysWorkerG = src.DaysWorkerG;

            this.ZappiPercent = src.ZappiPercent;
            this.BackhoeStaffDriverS = src.BackhoeStaffDriverS;
            this.BackhoeFuel = src.BackhoeFuel;
            this.BackhoeMachineCosts = src.BackhoeMachineCosts;
            this.BackhoeZappiPercent = src.BackhoeZappiPercent;
        }
    }
}
