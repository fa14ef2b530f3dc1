/*
 * Serializable bundle of estimate options for 土のう, ラブルネット and ふとんかご work; the constructor fills in
 * defaults through Init. When JakagoAutoSetCondition is true, EstyCalcJakago.Calc overwrites
 * JakagoCondition using the structure height. CalcRemoveCost decides whether the removal tables
 * are built.
 */
using System;

namespace Dorlevel.Applications.FutonKago.Esty
{
    /// <summary>
    /// 積算用入力データまとめ
    /// </summary>
    [Serializable]
    public class EstyInput
    {
        public EstyDonouProcess DonouProcess { get; set; }   // 土のう工程
        public EstyDonouCondition DonouCondition { get; set; } // 土のう条件

        public EstyRubblenetProcess RubblenetProcess { get; set; }  // ラブルネット工程
        public EstyRubblenetCondition RubblenetCondition { get; set; }// ラブルネット条件

        public EstyJakagoProcess JakagoProcess { get; set; }
        public EstyJakagoCondition JakagoCondition { get; set; }
        public bool JakagoCalcBousi { get; set; }
        public bool JakagoAutoSetCondition { get; set; }     // ふとんかごの高さ自動設定の ON/OFF
        public bool RubblenetAutoSetCondition { get; set; }  // ラブルネットの重量自動設定の ON/OFF
        public bool CalcRemoveCost { get; set; }                // 撤去工事を含む場合は、true

        public EstyInput()
        {
            // Defaults: automatic height and weight selection on, ふとんかご condition 40cm, removal
            // costs excluded.
            Init();
        }
        private void Init()
        {
            //
            // 積算用データ
            //
            DonouProcess = EstyDonouProcess.MakeSetting;
            DonouCondition = EstyDonouCondition.Under6m;
            RubblenetProcess = EstyRubblenetProcess.MakeSetting;
            RubblenetCondition = EstyRubblenetCondition.Weight1ton;
            RubblenetAutoSetCondition = true;
            JakagoProcess = EstyJakagoProcess.Setting;
            JakagoCondition = EstyJakagoCondition.Height40cm;
            JakagoCalcBousi = false;
            JakagoAutoSetCondition = true;
            CalcRemoveCost = false;
        }
    }
}
