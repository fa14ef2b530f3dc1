/*
 * Holds the fixed rate data for Rubblenet bag work: six unit prices, a parameter table with no
 * entries, and thirteen rows of crew rates and daily output keyed by work type and bag weight.
 * Make-and-set, make, and set each have one row for each of 1t to 4t, and removal has a single row
 * under RemoveLoad. Rows are built with SetStaff, so their days are worked out from the daily
 * output. GetRow's condition defaults to None for callers that pass only a process. Lookups give
 * null or 0.0 when nothing matches, and after deserialization only a missing price table is
 * rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorlevel.Geometry;

namespace Dorlevel.Applications.FutonKago.Esty
{
    /// <summary>
    /// 歩掛計算書のラブ労ネット.
    /// </summary>
    [Serializable]
    public class BugaRubblenet
    {
        /// <summary>
        /// 袋数
        /// </summary>
        private const int FUKURO_NUM = 10;
        /// <summary>
        /// 袋数
        /// </summary>
        public int FukuroNum
        {
            // A fixed 10 from FUKURO_NUM.
            get { return BugaRubblenet.FUKURO_NUM; }
        }
        /// <summary>
        /// 単価データ.
        /// </summary>
        private TankaTable _tanka;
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
        private PrmTable _prmTable;
        /// <summary>
        /// パラメータデータ.
        /// </summary>
        public PrmTable PrmTable
        {
            get { return this._prmTable; }
        }
        /// <summary>
        /// 行データ.
        /// </summary>
        private List<BugaRubblenetRow> _list;

        #region 単価取得定義
        /// <summary>
        /// 単価取得元.
        /// </summary>
        public enum ETanka
        {
            /// <summary>
            /// GetTanka passes the member's integer to Tanka.GetAt, so the members follow the order
            /// of the AddRubblenet calls in InitTanka: the four bag sizes, then fill stone, then
            /// backhoe loss.
            /// </summary>
            FukuroZai1t = 0, // 袋材(1t用)
            FukuroZai2t,        // 袋材(2t用)
            FukuroZai3t,        // 袋材(3t用)
            FukuroZai4t,        // 袋材(4t用)
            Nakazume,           // 中詰め石(m3)
            MachineLoss,        // 機械損料(バックホウ)
        }
        #endregion
        #region コンストラクタ/デストラクタ
        /// <summary>
        /// コンストラクタ.
        /// </summary>
        public BugaRubblenet()
        {
            this.Init();
        }
        #endregion
        #region メソッド
        /// <summary>
        /// データを初期化します.
        /// </summary>
        public void Init()
        {
            // Prices come first, then an empty parameter table and a new row list, then the rows.
            // Calling Init again discards all earlier data.
            this.InitTanka();
            this._prmTable = new PrmTable();
            this._list = new List<BugaRubblenetRow>();
            this.InitSet();
        }
        /// <summary>
        /// 単価データを初期化します.
        /// </summary>
        private void InitTanka()
        {
            this._tanka = new TankaTable();
            // Bag prices rise with capacity: 6800, 8500, 13600 and 14400 per bag for 1t to 4t.
            this.Tanka.AddRubblenet("袋材(1t用)", 6800.0, "円/袋");
            this.Tanka.AddRubblenet("袋材(2t用)", 8500.0, "円/袋");
            this.Tanka.AddRubblenet("袋材(3t用)", 13600.0, "円/袋");
            this.Tanka.AddRubblenet("袋材(4t用)", 14400.0, "円/袋");
            this.Tanka.AddRubblenet("中詰め石", 5750.0, "円/m3");
            this.Tanka.AddRubblenet("機械損料(バックホウ)", 18500.0, "円/日");
        }
        /// <summary>
        /// 積算データと準備データの初期化.
        /// </summary>
        private void InitSet()
        {
            // 製作・据付
            this.AddList(EstyRubblenetProcess.MakeSetting, EstyRubblenetCondition.Weight1ton,      1.0, 1.0, 2.0, 42, 2.0, 1, 117, 1.41);
            // After the keys come the Sewayaku, S and G rates, units per day, material percent,
            // operator count, fuel and machine cost. Output falls from 42 to 36 per day as the
            // bags get heavier, so days per ten units rise from 10 / 42 = 0.238… to 10 / 36 =
            // 0.277….
            this.AddList(EstyRubblenetProcess.MakeSetting, EstyRubblenetCondition.Weight2ton,      1.0, 1.0, 2.0, 40, 2.0, 1, 117, 1.41);
            this.AddList(EstyRubblenetProcess.MakeSetting, EstyRubblenetCondition.Weight3ton,      1.0, 1.0, 2.0, 38, 2.0, 1, 117, 1.41);
            this.AddList(EstyRubblenetProcess.MakeSetting, EstyRubblenetCondition.Weight4ton,      1.0, 1.0, 2.0, 36, 2.0, 1, 117, 1.41);
            // 製作
            this.AddList(EstyRubblenetProcess.Make, EstyRubblenetCondition.Weight1ton, 1.0, 1.0, 2.0, 90, 2.0, 1, 117, 1.41);
            // Making alone runs at 90 down to 60 per day. With the G rate of 2.0, the 4t row gives
            // 2.0 × 10 / 60 = 0.333… G days per ten units before rounding.
            this.AddList(EstyRubblenetProcess.Make, EstyRubblenetCondition.Weight2ton, 1.0, 1.0, 2.0, 80, 2.0, 1, 117, 1.41);
            this.AddList(EstyRubblenetProcess.Make, EstyRubblenetCondition.Weight3ton, 1.0, 1.0, 2.0, 70, 2.0, 1, 117, 1.41);
            this.AddList(EstyRubblenetProcess.Make, EstyRubblenetCondition.Weight4ton, 1.0, 1.0, 2.0, 60, 2.0, 1, 117, 1.41);
            // 据付
            this.AddList(EstyRubblenetProcess.Setting, EstyRubblenetCondition.Weight1ton, 1.0, 1.0, 2.0, 66, 0.1, 0, 0, 0);
            // The setting rows keep operator, fuel and machine cost at 0 with a 0.1 material
            // percent, and their output stays at 65 or 66 per day for every weight. The removal
            // row below follows the same pattern at 73 per day.
            this.AddList(EstyRubblenetProcess.Setting, EstyRubblenetCondition.Weight2ton, 1.0, 1.0, 2.0, 66, 0.1, 0, 0, 0);
            this.AddList(EstyRubblenetProcess.Setting, EstyRubblenetCondition.Weight3ton, 1.0, 1.0, 2.0, 65, 0.1, 0, 0, 0);
            this.AddList(EstyRubblenetProcess.Setting, EstyRubblenetCondition.Weight4ton, 1.0, 1.0, 2.0, 65, 0.1, 0, 0, 0);
            // 撤去
            this.AddList(EstyRubblenetProcess.Remove, EstyRubblenetCondition.RemoveLoad, 1.0, 1.0, 2.0, 73, 0.1, 0, 0, 0);
        }
        /// <summary>
        /// データリスト登録専用関数.
        /// </summary>
        /// <param name="process">工種</param>
        /// <param name="condition">条件</param>
        /// <param name="staffSewayaku">世話役歩掛</param>
        /// <param name="staffWorkerS">特殊ワーカー歩掛</param>
        /// <param name="staffWorkerG">普通ワーカー歩掛</param>
        /// <param name="constrcutPerDay">日当たり製作数量</param>
        /// <param name="zappiPercent">雑材料率</param>
        /// <param name="backhoeStaffDriverS">バックホー運転員(特殊作業員)</param>
        /// <param name="backhoeFuel">バックホー燃料</param>
        /// <param name="backhoeMachineCosts">バックホー機械(供用)</param>
        private void AddList(EstyRubblenetProcess process, EstyRubblenetCondition condition, 
            double staffSewayaku, double staffWorkerS, double staffWorkerG, double constrcutPerDay, 
            double zappiPercent = 0.0, double backhoeStaffDriverS = 0.0, double backhoeFuel = 0.0, double backhoeMachineCosts = 0.0)
        {
            BugaRubblenetRow row = new BugaRubblenetRow();
            // The backhoe material percent is fixed at 0.0, and SetStaff puts each row in rate
            // mode.
            row.SetStaff((int)process, (int)condition, staffSewayaku, staffWorkerS, staffWorkerG, constrcutPerDay, zappiPercent, backhoeStaffDriverS, backhoeFuel, backhoeMachineCosts, 0.0);
            this._list.Add(row);
        }
        /// <summary>
        /// 単価を返します.
        /// </summary>
        /// <param name="eTanka">単価取得元.</param>
        /// <returns>単価.</returns>
        public double GetTanka(FutonKago.Esty.BugaRubblenet.ETanka eTanka)
        {
            // A missing price entry yields 0.0 instead of throwing.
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
        public double GetValue(FutonKago.Esty.EPrmRubblenet prm)
        {
            // Passes the EPrmRubblenet value as an int to the parameter table, which InitSet
            // leaves empty for this book.
            return this.PrmTable.GetValue((int)prm);
        }

        /// <summary>
        /// 工種、条件から歩掛を返します.
        /// </summary>
        /// <param name="process">工種.</param>
        /// <param name="condition">条件.</param>
        /// <returns>データ行.</returns>
        public BugaRubblenetRow GetRow(EstyRubblenetProcess process, EstyRubblenetCondition condition = EstyRubblenetCondition.None)
        {
            // Returns the first row whose Process and Condition both match, or null. The condition
            // defaults to None, while the removal row built in InitSet is keyed by RemoveLoad.
            BugaRubblenetRow ret = null;
            for (int i = 0; i < this._list.Count; i++)
            {
                BugaRubblenetRow row = this._list[i];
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
        public BugaRubblenetRow GetCommonRow(int idxRow)
        {
            BugaRubblenetRow row = null;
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
    /// ラブ労ネット行の保持クラス.
    /// </summary>
    [Serializable]
    public class BugaRubblenetRow : BugaCommonRow
    {
        #region 取得メソッド
        /// <summary>
        /// 工種名を返します.
        /// </summary>
        /// <returns>工種名.</returns>
        public string GetProcess()
        {
            // Names come by index, in the order make-and-set, make, set, removal.
            string[] strProcess = { "製作・据付(一連)", "製作", "据付", "撤去" };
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
            // Condition value n shows entry n: 0 shows a dash, 1 to 4 show 1t to 4t, and 5 shows
            // the removal-and-loading label.
            string[] strCondition = { "-", "1t", "2t", "3t", "4t", "撤去・積込" };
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
        /// 工種.
        /// </summary>
        public EstyRubblenetProcess RubblenetProcess
        {
            // Casts the stored int back to the enum. GetRow compares that same int.
            get { return (FutonKago.Esty.EstyRubblenetProcess)this.Process; }
        }
        /// <summary>
        /// 作業条件.
        /// </summary>
        public EstyRubblenetCondition RubblenetCondition
        {
            get { return (FutonKago.Esty.EstyRubblenetCondition)this.Condition; }
        }
        #endregion
    }
}
