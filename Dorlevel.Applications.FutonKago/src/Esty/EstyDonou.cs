/*
 * Holds the fixed rate data for large sandbag work: three unit prices, a parameter table with no
 * entries, and eight rows of crew rates and daily output keyed by work type and radius condition.
 * The constructor fills everything through Init. Callers then read prices with GetTanka, rows with
 * GetRow or GetCommonRow, and display names through BugaDonouRow. Every row is built with
 * SetStaff, so its days are worked out from ConstructPerDay, not stored. After deserialization
 * only a missing price table is rebuilt, and the rows and parameters are whatever was serialized.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorlevel.Geometry;

namespace Dorlevel.Applications.FutonKago.Esty
{
    /// <summary>
    /// 歩掛計算書の大型土のう.
    /// </summary>
    [Serializable]
    public class BugaDonou
    {
        /// <summary>
        /// 土のう個数
        /// </summary>
        private const int DONOU_NUM = 10;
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
        private List<BugaDonouRow> _list;

        #region プロパティ
        /// <summary>
        /// 土のう個数.
        /// </summary>
        public int DonouNum
        {
            // A fixed count of 10 from DONOU_NUM, independent of any row data.
            get { return BugaDonou.DONOU_NUM; }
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
        #region 単価取得定義
        /// <summary>
        /// 単価取得元.
        /// </summary>
        public enum ETanka
        {
            /// <summary>
            /// GetTanka passes the member's integer to Tanka.GetAt, so the members are listed in
            /// the same order as the AddDonou calls in InitTanka.
            /// </summary>
            Donou = 0, // 土のう
            Dosha,    // 中詰め材(土砂)
            MachineRental, // 機械賃料(バックホウ)
        }
        #endregion
        #region コンストラクタ/デストラクタ
        /// <summary>
        /// コンストラクタ.
        /// </summary>
        public BugaDonou()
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
            // Prices come first, then a new empty parameter table and row list, then the rows.
            // InitSet adds to _list, so the list must exist before it runs. Calling Init again
            // discards all earlier rows and prices.
            this.InitTanka();
            this._prmTable = new PrmTable();
            this._list = new List<BugaDonouRow>();
            this.InitSet();
        }
        /// <summary>
        /// 単価データを初期化します.
        /// </summary>
        private void InitTanka()
        {
            this._tanka = new TankaTable();
            // Added in the same order as the ETanka members: the bag at 3400 per bag, fill soil at
            // 3750 per m3 and backhoe rental at 15300 per day.
            this.Tanka.AddDonou("耐候性大型土のう", 3400.0, "円/袋");
            this.Tanka.AddDonou("中詰め材(土砂)", 3750.0, "円/m3");
            this.Tanka.AddDonou("機械賃料(バックホウ)", 15300.0, "円/日");
        }
        /// <summary>
        /// 積算データと準備データの初期化.
        /// </summary>
        private void InitSet()
        {
                // 製作・据付
                this.AddList(EstyDonouProcess.MakeSetting, EstyDonouCondition.Under6m, 1.0, 1.0, 1.0, 36.0, 4.0, 1.0, 98, 1.39);
                // After the two keys come the Sewayaku, S and G rates, units per day, material
                // percent, backhoe operator count, fuel and machine cost. Here 52 per day gives 10
                // / 52 = 0.1923… days per ten units for each rate of 1.0.
                this.AddList(EstyDonouProcess.MakeSetting, EstyDonouCondition.Above6m, 1.0, 1.0, 1.0, 52.0, 6.0, 1.0, 112, 1.44);
                // 製作
                this.AddList(EstyDonouProcess.Make, EstyDonouCondition.Under6m, 1.0, 1.0, 1.0, 62.0, 7.0, 1.0, 112, 1.44);
                this.AddList(EstyDonouProcess.Make, EstyDonouCondition.Above6m, 1.0, 1.0, 1.0, 62.0, 7.0, 1.0, 112, 1.44);
                // 据付
                this.AddList(EstyDonouProcess.Setting, EstyDonouCondition.Under6m, 1.0, 1.0, 1.0, 86.0, 0.0, 1.0, 88, 1.36);
                // Above 6m, the setting and removal rows carry zeros for the material percent and
                // all backhoe values, while their crew rates and daily output are still set.
                this.AddList(EstyDonouProcess.Setting, EstyDonouCondition.Above6m, 1.0, 1.0, 1.0, 80.0, 0.0, 0.0, 0.0, 0.0);
                // 撤去
                this.AddList(EstyDonouProcess.Remove, EstyDonouCondition.Under6m, 1.0, 1.0, 1.0, 144.0, 0.0, 1.0, 74, 1.26);
                this.AddList(EstyDonouProcess.Remove, EstyDonouCondition.Above6m, 1.0, 1.0, 1.0, 134.0, 0.0, 0.0, 0.0, 0.0);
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
        private void AddList(EstyDonouProcess process, EstyDonouCondition condition, 
            double staffSewayaku, double staffWorkerS, double staffWorkerG, double constrcutPerDay, 
            double zappiPercent = 0.0, double backhoeStaffDriverS = 0.0, double backhoeFuel = 0.0, double backhoeMachineCosts = 0.0)
        {
            BugaDonouRow row = new BugaDonouRow();
            // The backhoe material percent is always 0.0 for these rows, and SetStaff puts each
            // row in rate mode.
            row.SetStaff((int)process, (int)condition, staffSewayaku, staffWorkerS, staffWorkerG, constrcutPerDay, zappiPercent, backhoeStaffDriverS, backhoeFuel, backhoeMachineCosts, 0.0);
            this._list.Add(row);
        }
        /// <summary>
        /// 単価を返します.
        /// </summary>
        /// <param name="eTanka">ETanka.</param>
        /// <returns>単価.</returns>
        public double GetTanka(FutonKago.Esty.BugaDonou.ETanka eTanka)
        {
            // When GetAt returns null the price reads as 0.0, so a missing entry adds nothing
            // instead of throwing.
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
        public double GetValue(FutonKago.Esty.EPrmDonou prm)
        {
            // Passes the EPrmDonou value as an int to the parameter table, which InitSet leaves
            // empty for this book.
            return this.PrmTable.GetValue((int)prm);
        }

        /// <summary>
        /// 工種、条件から歩掛を返します.
        /// </summary>
        /// <param name="process">工種.</param>
        /// <param name="condition">条件.</param>
        /// <returns>データ行.</returns>
        public BugaDonouRow GetRow(EstyDonouProcess process, EstyDonouCondition condition)
        {
            BugaDonouRow ret = null;
            for (int i = 0; i < this._list.Count; i++)
            {
                BugaDonouRow row = this._list[i];
                // Linear search returning the first row whose Process and Condition both match.
                // With no match the result is null, which callers must handle.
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
        public BugaDonouRow GetCommonRow(int idxRow)
        {
            BugaDonouRow row = null;
            // An index outside 0 to Count - 1 returns null instead of throwing.
            if (0 <= idxRow && idxRow < this._list.Count)
                row = this._list[idxRow];
            return row;
        }
        [System.Runtime.Serialization.OnDeserialized()]
        void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
        {
            // Objects serialized without a price table get the defaults from InitTanka. An
            // existing table is kept unchanged.
            if (_tanka == null)
                InitTanka();
        }


        #endregion
    }
    /// <summary>
    /// 大型土のう行の保持クラス.
    /// </summary>
    [Serializable]
    public class BugaDonouRow : BugaCommonRow
    {
        #region 取得メソッド
        /// <summary>
        /// 工種名を返します.
        /// </summary>
        /// <returns>工種名.</returns>
        public string GetProcess()
        {
            // The name is the array entry at the Process index: Process 0 shows the first name, 1
            // the second, and so on.
            string[] strProcess = { "製作・設置(一連)", "製作", "設置", "撤去" };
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
            // Likewise Condition 0 names the 6m-or-less case and 1 the over-6m case.
            string[] strCondition = { "半径6m以下", "半径6m超え" };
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
        public EstyDonouProcess DonouProcess
        {
            // Casts the int stored in the base row back to the enum. GetRow compares that same
            // int.
            get { return (FutonKago.Esty.EstyDonouProcess)this.Process; }
        }
        /// <summary>
        /// 作業条件.
        /// </summary>
        public EstyDonouCondition DonouCondition
        {
            get { return (FutonKago.Esty.EstyDonouCondition)this.Condition; }
        }
        #endregion
    }
}
