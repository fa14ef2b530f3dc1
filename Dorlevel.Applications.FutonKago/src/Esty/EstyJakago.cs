/*
 * Holds the fixed rate data for gabion installation: five unit prices, two parameters, and three
 * rows for the single stepped-installation work type, one per gabion height. Unlike the sandbag
 * and Rubblenet tables, rows are built with SetDays, so crew and backhoe days are stored directly
 * and no daily output is involved. TumeK and RemovePerSetting read the two parameters through
 * GetValue. A lookup with no match returns null, and after deserialization only a missing price
 * table is rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorlevel.Geometry;

namespace Dorlevel.Applications.FutonKago.Esty
{
    /// <summary>
    /// 歩掛計算書のふとんかご.
    /// </summary>
    [Serializable]
    public class BugaJakago
    {
        #region 単価取得定義
        /// <summary>
        /// 単価取得元.
        /// </summary>
        public enum ETanka
        {
            /// <summary>
            /// GetTanka passes the member's integer to Tanka.GetAt, so the members follow the order
            /// of the AddJakago calls in InitTanka. The three heights line up with the three gabion
            /// prices.
            /// </summary>
            FutonkagoH40 = 0,   // ふとんかご(h=40cm)
            FutonkagoH50,       // ふとんかご(h=50cm)
            FutonkagoH60,       // ふとんかご(h=60cm)
            Tumeishi,           // 詰石
            MachineLoss,        // 機械損料(バックホウ)
        }
        #endregion
        #region プロパティ
        /// <summary>
        /// ふとんかご個数.
        /// </summary>
        public double Futonkago
        {
            // A fixed 10 from FUTONKAGO_NUM, returned as a double.
            get { return FUTONKAGO_NUM; }
        }
        /// <summary>
        /// 詰石係数.
        /// </summary>
        public double TumeK
        {
            // Reads the stone-fill correction factor, which InitSet adds as -0.05 with DECP_HOSEIK
            // decimals.
            get { return this.GetValue(EPrmJakago.TumeK); }
        }
        /// <summary>
        /// 撤去歩掛.
        /// </summary>
        public double RemovePerSetting
        {
            // Reads the removal rate, which InitSet adds as 50 with a percent unit.
            get { return this.GetValue(EPrmJakago.RemovePerSetting); }
        }
        /// <summary>
        /// 単価データ.
        /// </summary>
        public TankaTable Tanka
        {
            get { return this._tanka; }
        }
        /// <summary>
        /// パラメータデータ.
        /// </summary>
        public PrmTable PrmTable
        {
            get { return this._prmTable; }
        }
        #endregion
        #region コンストラクタ/デストラクタ
        /// <summary>
        /// コンストラクタ.
        /// </summary>
        public BugaJakago()
        {
            this.Init();
        }
        #endregion
        #region 定義
        /// <summary>
        /// ふとんかご個数
        /// </summary>
        private const int FUTONKAGO_NUM = 10;

        /// <summary>
        /// 単価データ.
        /// </summary>
        private TankaTable _tanka;
        /// <summary>
        /// パラメータデータ.
        /// </summary>
        private PrmTable _prmTable;
        /// <summary>
        /// 行データ.
        /// </summary>
        private List<BugaJakagoRow> _list;
        #endregion
        #region メソッド
        /// <summary>
        /// データを初期化します.
        /// </summary>
        public void Init()
        {
            // Prices come first, then a new parameter table and row list, then InitSet, which
            // writes into both. Calling Init again discards all earlier data.
            this.InitTanka();
            this._prmTable = new PrmTable();
            this._list = new List<BugaJakagoRow>();
            this.InitSet();
        }
        /// <summary>
        /// Builds the price table in ETanka order: three gabion sizes priced per metre, stone fill
        /// per m3, and backhoe loss per hour.
        /// </summary>
        private void InitTanka()
        {
            this._tanka = new TankaTable();
            this.Tanka.AddJakago("ふとんかご(40-120cm)", 3050.0, "円/m");
            this.Tanka.AddJakago("ふとんかご(50-120cm)", 3180.0, "円/m");
            this.Tanka.AddJakago("ふとんかご(60-120cm)", 3340.0, "円/m");
            this.Tanka.AddJakago("詰石", 5750.0, "円/m3");
            this.Tanka.AddJakago("機械損料(バックホウ)", 4810.0, "円/h");
        }
        /// <summary>
        /// 積算データと準備データの初期化.
        /// </summary>
        private void InitSet()
        {
            // パラメータ
            this.PrmTable.Add("詰石材の補正係数K", -0.05, EstyCalc.DECP_HOSEIK, "", "");
            // The two Add calls put the correction factor -0.05 first and the removal rate 50
            // percent second.
            this.PrmTable.Add("撤去歩掛(設置歩掛の)", 50.0, EstyCalc.DECP_NUMBER, "%", "");

            // 設置
            this.AddList(EstyJakagoProcess.Setting, EstyJakagoCondition.Height40cm, 0.18, 0.25, 0.96, 1.4, 4.6, 0, 0.16, 16, 1);
            // After the keys come days per unit for Sewayaku, S, G and backhoe, then stone
            // quantity, material percent, operator count, fuel and machine cost. The 50cm row, for
            // example, stores 0.22, 0.32, 1.20 and 1.8 days and fuel 16.
            this.AddList(EstyJakagoProcess.Setting, EstyJakagoCondition.Height50cm, 0.22, 0.32, 1.20, 1.8, 5.7, 0, 0.16, 16, 1);
            this.AddList(EstyJakagoProcess.Setting, EstyJakagoCondition.Height60cm, 0.27, 0.38, 1.40, 2.2, 6.8, 0, 0.16, 16, 1);
        }
        /// <summary>
        /// データリスト登録専用関数.
        /// </summary>
        /// <param name="process">工種</param>
        /// <param name="condition">条件</param>
        /// <param name="daysSewayaku">世話役日数</param>
        /// <param name="daysWorkerS">特殊ワーカー日数</param>
        /// <param name="daysWorkerG">普通ワーカー日数</param>
        /// <param name="daysBackhoe">バックホー日数</param>
        /// <param name="tumeishiQ">詰石量</param>
        /// <param name="zappiPercent">雑材料率</param>
        /// <param name="backhoeStaffDriverS">バックホー運転員(特殊作業員)</param>
        /// <param name="backhoeFuel">バックホー燃料</param>
        /// <param name="backhoeMachineCosts">バックホー機械(供用)</param>
        private void AddList(EstyJakagoProcess process, EstyJakagoCondition condition, double daysSewayaku, double daysWorkerS, double daysWorkerG, double daysBackhoe, 
            double tumeishiQ, double zappiPercent = 0, double backhoeStaffDriverS = 0.0, double backhoeFuel = 0.0, double backhoeMachineCosts = 0.0)
        {
            BugaJakagoRow row = new BugaJakagoRow();
            // SetDays switches the row to input mode before storing the days, so the Days
            // properties return these values as given. The backhoe material percent is fixed at
            // 0.0.
            row.SetDays((int)process, (int)condition, daysSewayaku, daysWorkerS, daysWorkerG, daysBackhoe, zappiPercent, backhoeStaffDriverS, backhoeFuel, backhoeMachineCosts, 0.0);
            this._list.Add(row);
        }
        /// <summary>
        /// 単価を返します.
        /// </summary>
        /// <param name="eTanka">ETanka.</param>
        /// <returns>単価.</returns>
        public double GetTanka(FutonKago.Esty.BugaJakago.ETanka eTanka)
        {
            // A missing price entry reads as 0.0 instead of throwing.
            TankaRow row = this.Tanka.GetAt((int)eTanka);
            if (null == row)
            {

                return 0.0;
            }
            return row.Tanka;
        }
        /// <summary>
        /// 値を返します.
        /// </summary>
        /// <param name="prm">パラメータ.</param>
        /// <returns>値.</returns>
        public double GetValue(FutonKago.Esty.EPrmJakago prm)
        {
            return this.PrmTable.GetValue((int)prm);
        }

        /// <summary>
        /// 工種、条件から歩掛を返します.
        /// </summary>
        /// <param name="process">工種.</param>
        /// <param name="condition">条件.</param>
        /// <returns>データ行.</returns>
        public BugaJakagoRow GetRow(EstyJakagoProcess process, EstyJakagoCondition condition)
        {
            BugaJakagoRow ret = null;
            for (int i = 0; i < this._list.Count; i++)
            {
                BugaJakagoRow row = this._list[i];
                // First row matching both keys, or null when none does. With the rows built in
                // InitSet, any process other than Setting gives null.
                if (row.Process == (int)process && row.Condition == (int)condition)
                {
                    ret = row; break;
                }
            }
            return ret;
        }
        /// <summary>
        /// 個数を返します.
        /// </summary>
        public int Count
        {
            get { return this._list.Count; }
        }
        /// <summary>
        /// データ行を返します.
        /// </summary>
        /// <param name="idxRow">行.</param>
        /// <returns>データ行.</returns>
        public BugaJakagoRow GetCommonRow(int idxRow)
        {
            BugaJakagoRow row = null;
            // An index outside 0 to Count - 1 gives null.
            if (0 <= idxRow && idxRow < this._list.Count)
                row = this._list[idxRow];
            return row;
        }
        [System.Runtime.Serialization.OnDeserialized()]
        void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
        {
            // Only a null price table is rebuilt. Parameters and rows come from the serialized
            // data.
            if (_tanka == null)
                InitTanka();
        }
        #endregion
    }
    /// <summary>
    /// ふとんかご行の保持クラス.
    /// </summary>
    [Serializable]
    public class BugaJakagoRow : BugaCommonRow
    {
        #region 取得メソッド
        /// <summary>
        /// 工種名を返します.
        /// </summary>
        /// <returns>工種名.</returns>
        public string GetProcess()
        {
            // The name is the array entry at Process, so Process 0 maps to the single
            // stepped-installation name.
            string[] strProcess = { "設置(階段式)" };
            string strRet = "";
            if (this.Process <= strProcess.GetLength(0))
            {
                strRet = strProcess[this.Process];// 回避承認
            }
            return strRet;
        }
        /// <summary>
        /// 作業条件名を返します.
        /// </summary>
        /// <returns>作業条件名.</returns>
        public string GetCondition()
        {
            // Condition 0, 1 and 2 name the 40, 50 and 60 cm heights, in the same order as the
            // rows in InitSet.
            string[] strCondition = { "40-120cm", "50-120cm", "60-120cm" };
            string strRet = "";
            if (this.Condition <= strCondition.GetLength(0))
            {
                strRet = strCondition[this.Condition];// 回避承認
            }
            return strRet;
        }
        #endregion
        #region 公開
        /// <summary>
        /// 複写.
        /// </summary>
        /// <param name="src">行データ.</param>
        public void Copy(BugaJakagoRow src)
        {
            // Passes the whole copy to BugaCommonRow.Copy, since this row type adds no fields of
            // its own.
            base.Copy(src);
        }
        #endregion
    }
}
